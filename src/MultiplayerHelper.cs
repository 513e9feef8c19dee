/*
 * Wraps the PlayFab client behind one instance, which Awake registers. Login always sends and
 * returns true; the other requests go through Send. Sign-in, account-setup and display-name
 * answers pass through Answer, which copies the account's display name, username and email into
 * DisplayName and PlayFabIntegration. It then calls the given callback or event, with success set
 * when there is no error message. The recovery-email answer only hides the loading window.
 */
using System;
using PlayFab;
using UnityEngine;

/// <summary>
/// Requests to the account service: false, unsent, when nobody is signed in.
/// </summary>
public class MultiplayerHelper : MonoBehaviour
{
    public static MultiplayerHelper MultiplayerHelperInstance { get; private set; }

    public static bool IsMultiplayerHelperInstanceActive => MultiplayerHelperInstance != null;

    public event Action<object, bool, string> OnSetupAccountDetailsResultRecived, OnChangeDisplayName;

    public string DisplayName { get; private set; }

    private void Awake()
    {
        MultiplayerHelperInstance = this;
    }

    public bool Login(Action<object, bool, string> onLoginResult)
    {
        // A new GUID is used only when no stored id comes back, and it is saved so that each later
        // login sends the same id.
        var customId = PlayerPrefs.GetString("MultiplayerCustomId") ?? Guid.NewGuid().ToString();
        PlayerPrefs.SetString("MultiplayerCustomId", customId);
        PlayFabClientAPI.LoginWithCustomID(customId, Answer(() => onLoginResult));
        return true;
    }

    public bool SetupAccountDetails(string username, string email, string password)
    {
        return Send(() => PlayFabClientAPI.AddUsernamePassword(username, email, password, Answer(() => OnSetupAccountDetailsResultRecived)));
    }

    public bool SendChangeDisplayNameRequest(string displayName)
    {
        return Send(() => PlayFabClientAPI.UpdateUserTitleDisplayName(displayName, Answer(() => OnChangeDisplayName)));
    }

    public bool SendAccountRecoveryEmail(string email)
    {
        return Send(() => PlayFabClientAPI.SendAccountRecoveryEmail(email, (info, errorMessage) => PopUpWindow.ShowLoadingWindow(false)));
    }

    public bool SignOut()
    {
        return Send(PlayFabClientAPI.ForgetAllCredentials);
    }

    private bool Send(Action request)
    {
        if (PlayFabClientAPI.IsClientLoggedIn())
        {
            request();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Answer takes a getter rather than the delegate, so an event is read when the answer arrives
    /// and reaches handlers subscribed after the request went out.
    /// </summary>
    private Action<UserAccountInfo, string> Answer(Func<Action<object, bool, string>> result)
    {
        return (info, errorMessage) =>
        {
            DisplayName = info.TitleDisplayName;
            PlayFabIntegration.PlayFabIntegrationInstance.Username = info.Username;
            PlayFabIntegration.PlayFabIntegrationInstance.Email = info.Email;
            // Success means errorMessage is null; with no handler, nothing is called.
            result()?.Invoke(this, errorMessage == null, errorMessage);
        };
    }
}
