/*
 * Logs in each time the panel is enabled, unless auto-login is stored as off (it counts as on when
 * never set). Any answer, success or not, closes the loading window and switches to the account
 * panel, making this panel its back target. ResetSessionData clears the kept username and email.
 */
using UnityEngine;

public class MultiplayerLoginWindow : MultiplayerWindowTemplate
{
    private const string autoLoginPrefsKey = "MultiplayerAutoLogin";

    [SerializeField]
    private GameObject multiplayerUserAccountPanel;

    public static void SetAutoLogin(bool autoLogin)
    {
        PlayerPrefs.SetInt(autoLoginPrefsKey, autoLogin ? 1 : 0);
    }

    public static void ResetSessionData()
    {
        PlayFabIntegration.PlayFabIntegrationInstance.Username = null;
        PlayFabIntegration.PlayFabIntegrationInstance.Email = null;
    }

    private void OnEnable()
    {
        if (PlayerPrefs.GetInt(autoLoginPrefsKey, 1) != 0)
        {
            ShowLoadingOrInternetConnectionProblemPopUp(MultiplayerHelper.MultiplayerHelperInstance.Login(OnLoginResult));
        }
    }

    private void OnLoginResult(object sender, bool success, string errorMessage)
    {
        CloseLoadingPopUpWindow();
        switchToPanel(multiplayerUserAccountPanel);
    }
}
