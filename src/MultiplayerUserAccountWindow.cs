/*
 * Shows the signed-in account's username and email from PlayFabIntegration and lets the user
 * change the display name, request a password recovery email, sign out, or open the setup-account
 * panel. OnEnable refreshes the labels and the display name input each time the window appears,
 * and subscribes to the helper's display-name event, which OnDisable removes. A display-name
 * change is sent without waiting, and its result arrives later through OnChangeDisplayName.
 * Signing out turns off auto login, and on success clears session data and returns to the login
 * panel.
 */
using UnityEngine;

/// <summary>
/// Controller for multiplayer user account window.
/// </summary>
public class MultiplayerUserAccountWindow : MultiplayerWindowTemplate
{
    private const string basicModePrefsKey = "MultiplayerBasicMode";

    [SerializeField]
    private UILabel usernameLabel;

    [SerializeField]
    private UILabel emailLabel;

    [SerializeField]
    private UIInput displayNameInput;

    [SerializeField]
    private UILabel usernameDescriptionLabel;

    [SerializeField]
    private UILabel emailDescriptionLabel;

    [SerializeField]
    private UILabel displayDescriptionNameInputLabel;

    [SerializeField]
    private UIButton resetPasswordButton;

    [SerializeField]
    private UIButton setupAccountButton;

    [SerializeField]
    private GameObject multiplayerLoginPanel;

    [SerializeField]
    private GameObject multiplayerSetupAccountPanel;

    private bool passwordSelected;

    private Board.MapType mapType;

    private bool basicModeSelected = true;

    private void Start()
    {
        base.Start();
        // Each description label is localized once in Start and ends with a colon.
        usernameDescriptionLabel.text = Localization.Get("UsernameKey") + ":";
        emailDescriptionLabel.text = Localization.Get("EmailKey") + ":";
        displayDescriptionNameInputLabel.text = Localization.Get("DisplayNameKey") + ":";
    }

    protected void OnEnable()
    {
        base.OnEnable();
        usernameLabel.text = PlayFabIntegration.PlayFabIntegrationInstance.Username;
        emailLabel.text = PlayFabIntegration.PlayFabIntegrationInstance.Email;
        updateDisplayNameInputValue();
        resetPasswordButton.gameObject.SetActive(!string.IsNullOrEmpty(PlayFabIntegration.PlayFabIntegrationInstance.Email));
        // A guest account with neither username nor email sees only the setup button, an account
        // with an email sees only the reset button, and one with a username but no email sees
        // neither.
        setupAccountButton.gameObject.SetActive(string.IsNullOrEmpty(PlayFabIntegration.PlayFabIntegrationInstance.Email) && string.IsNullOrEmpty(PlayFabIntegration.PlayFabIntegrationInstance.Username));

        MultiplayerHelper.MultiplayerHelperInstance.OnChangeDisplayName += OnChangeDisplayName;
    }

    public void OnChangeDisplayNameRequest()
    {
        // The return value is not checked; success or failure is reported through the
        // OnChangeDisplayName event.
        MultiplayerHelper.MultiplayerHelperInstance.SendChangeDisplayNameRequest(displayNameInput.value);
    }

    public void OnResetPasswordClicked()
    {
        var isLoadingStarted = MultiplayerHelper.MultiplayerHelperInstance.SendAccountRecoveryEmail(PlayFabIntegration.PlayFabIntegrationInstance.Email);
        ShowLoadingOrInternetConnectionProblemPopUp(isLoadingStarted);
    }

    public void OnSignOutClicked()
    {
        // Auto login is turned off before SignOut runs, so it stays off even when SignOut returns
        // false.
        MultiplayerLoginWindow.SetAutoLogin(false);
        if (MultiplayerHelper.MultiplayerHelperInstance.SignOut())
        {
            OnUserDisconnected(this);
        }
    }

    public void OnChangeDisplayName(object sender, bool success, string errorMessage)
    {
        if (!success)
        {
            ShowOperationFailedPopUpWithServerErrorMessage(errorMessage);
        }
        
        // The input is reloaded from the helper's DisplayName on both success and failure, so a
        // rejected name is replaced by the current one.
        updateDisplayNameInputValue();
    }

    public void OnSetupAccountClicked()
    {
        switchToPanel(multiplayerSetupAccountPanel);
    }

    private void updateDisplayNameInputValue()
    {
        displayNameInput.value = MultiplayerHelper.MultiplayerHelperInstance.DisplayName;
    }

    protected void OnUserDisconnected(object sender)
    {
        MultiplayerLoginWindow.ResetSessionData();
        // Session data is reset before navigating, so the login panel opens with no session state
        // left over.
        backToPanel(multiplayerLoginPanel);
    }

    public void SetPreviousPanel(GameObject previousPanel)
    {
        // Replaces the inherited previousPanel value that back navigation uses.
        this.previousPanel = previousPanel;
    }

    protected void OnDisable()
    {
        base.OnDisable();
        if (MultiplayerHelper.IsMultiplayerHelperInstanceActive)
        {
            MultiplayerHelper.MultiplayerHelperInstance.OnChangeDisplayName -= OnChangeDisplayName;
        }
    }
}
