/*
 * Shows a chat message in a popup that fades in, stays visible, then fades out. ShowMessage fills
 * and sizes the popup and starts a countdown that Update decreases each frame.
 */
using UnityEngine;

public class NewMessagePopUp : MonoBehaviour
{
    private const float FullVisibleTime = 1.0f;
    private const float FadeInDuration = 0.4f;
    private const float FadeOutDuration = 0.75f;
    
    [SerializeField]
    private ChatMessage chatMessage;
    
    [SerializeField]
    private UISprite popUpBackgroundSprite;

    private bool isMessageShowing;
    private float timeCounter;

    public void ShowMessage(string message, string playerName, bool isPlayerLocal, PlayerInfo.PlayerColor playerPawnColor)
    {
        chatMessage.Setup(message, playerName, isPlayerLocal, playerPawnColor, gameObject, false);
        int chatMessageHeight = chatMessage.GetChatMessageHeight();
        popUpBackgroundSprite.height = chatMessageHeight;
        // Alpha starts at zero, so the fade-in always begins from invisible.
        popUpBackgroundSprite.alpha = 0.0f;
        TweenAlpha.Begin(gameObject, FadeInDuration, 1.0f);
        isMessageShowing = true;
        // Fade-in time is included: the fade-out starts 0.4 + 1.0 = 1.4 seconds after ShowMessage,
        // and a new call restarts the count.
        timeCounter = FullVisibleTime + FadeInDuration;
    }

    private void HideMessage()
    {
        TweenAlpha.Begin(gameObject, FadeOutDuration, 0.0f);
        isMessageShowing = false;
    }

    private void Update()
    {
        if(isMessageShowing)
        {
            timeCounter -= Time.deltaTime;
            if (timeCounter <= 0.0f)
            {
                HideMessage();
            }
        }
    }
}
