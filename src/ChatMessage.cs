/*
 * Places a chat line under a given parent, fills its label and reports the label's height.
 */
using UnityEngine;

public class ChatMessage : MonoBehaviour
{
    [SerializeField]
    private UILabel label;

    public void Setup(string message, string playerName, bool isPlayerLocal, PlayerInfo.PlayerColor playerColor, GameObject parent, bool hidePlayerName)
    {
        transform.parent = parent.transform;
        var shownName = isPlayerLocal ? "[b]" + playerName + "[/b]" : playerName;
        // With the name shown, Red Bob saying Hi gives "[ff0000]Bob[-]: Hi", and a local player's
        // name is also bolded.
        label.text = hidePlayerName ? message : "[" + ((int)playerColor).ToString("x6") + "]" + shownName + "[-]: " + message;
    }

    public int GetChatMessageHeight()
    {
        return label.height;
    }
}
