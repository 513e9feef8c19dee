/*
 * The static calls reach one instance, the last one whose Awake ran. ShowPopUpErrorWindow fills
 * the title and message, keeps the close action and shows the error window. Closing hides the
 * window and then runs that action, if there is one. A second error shown before closing replaces
 * the first one's action.
 */
using System;
using UnityEngine;

public class PopUpWindow : MonoBehaviour
{
    private static PopUpWindow instance;

    [SerializeField]
    private GameObject errorWindow;

    [SerializeField]
    private UILabel titleLabel;

    [SerializeField]
    private UILabel messageLabel;

    [SerializeField]
    private GameObject loadingWindow;

    private Action onClose;

    private void Awake()
    {
        instance = this;
    }

    public static void ShowPopUpErrorWindow(string title, string message, Action onClose)
    {
        instance.titleLabel.text = title;
        instance.messageLabel.text = message;
        instance.onClose = onClose;
        instance.errorWindow.SetActive(true);
    }

    public static void ShowLoadingWindow(bool show)
    {
        instance.loadingWindow.SetActive(show);
    }

    public void OnCloseErrorWindowClicked()
    {
        errorWindow.SetActive(false);
        onClose?.Invoke();
    }
}
