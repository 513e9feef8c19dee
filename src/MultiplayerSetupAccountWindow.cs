/*
 * Collects a username, email and a password typed twice, and asks MultiplayerHelper to set up
 * account details once both passwords match. Whether the request started decides between a loading
 * popup and a connection-problem popup. The result comes back through an event subscribed in
 * OnEnable and removed in OnDisable. Submit handlers move focus from username to email, email to
 * password, and password to its repeat.
 */
using UnityEngine;

/// <summary>
/// Controller for multiplayer setup account window.
/// </summary>
public class MultiplayerSetupAccountWindow : MultiplayerWindowTemplate
{
    [SerializeField]
    private UIInput usernameInput;

    [SerializeField]
    private UIInput passwordInput;

    [SerializeField]
    private UIInput password2Input;

    [SerializeField]
    private UIInput emailInput;

    private void Start()
    {
        base.Start();
    }

    private void OnEnable()
    {
        base.OnEnable();
        MultiplayerHelper.MultiplayerHelperInstance.OnSetupAccountDetailsResultRecived += OnSetupAccountDetailsResultRecived;
    }

    public void OnUsernameSubmited()
    {
        emailInput.isSelected = true;
    }

    public void OnPasswordSubmited()
    {
        password2Input.isSelected = true;
    }

    public void OnPassword2Submited()
    {
        //Do nothing
    }

    public void OnEmailSubmited()
    {
        passwordInput.isSelected = true;
    }

    public void OnDisplayNameSubmited()
    {
        emailInput.isSelected = true;
    }

    public void OnSetupAccountConfirmClicked()
    {
        // string.Equals is an ordinal, case-sensitive comparison, so "Abc" and "abc" do not match,
        // while two null values count as equal.
        if (string.Equals(passwordInput.value, password2Input.value))
        {
            var isLoadingStarted = MultiplayerHelper.MultiplayerHelperInstance.SetupAccountDetails(usernameInput.value, emailInput.value, passwordInput.value);
            ShowLoadingOrInternetConnectionProblemPopUp(isLoadingStarted);
        }
        else
        {
            var messageText = Localization.Get("PasswordNotMatchKey");
            PopUpWindow.ShowPopUpErrorWindow(OperationFailedTitle, messageText, null);
        }
    }

    private void OnSetupAccountDetailsResultRecived(object sender, bool succes, string errorMessage)
    {
        // The loading popup is closed before the outcome is checked, so it is closed on both
        // success and failure.
        CloseLoadingPopUpWindow();
        if (succes)
        {
            BackToPreviousPanel();
        }
        else
        {
            ShowOperationFailedPopUpWithServerErrorMessage(errorMessage);
        }
    }


    protected void OnDisable()
    {
        base.OnDisable();
        // Unsubscribes only while the helper reports an active instance; otherwise the handler is
        // left attached.
        if (MultiplayerHelper.IsMultiplayerHelperInstanceActive)
        {
            MultiplayerHelper.MultiplayerHelperInstance.OnSetupAccountDetailsResultRecived -= OnSetupAccountDetailsResultRecived;
        }
    }
}
