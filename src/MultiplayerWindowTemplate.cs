/*
 * Base of the account panels: it shows loading and error pop-ups and moves between panels.
 * switchToPanel hides this panel, shows the given one and makes this panel its previousPanel,
 * which BackToPreviousPanel shows again later; backToPanel moves without recording anything. The
 * error title is read once, in Start, in the language set at that time.
 */
using UnityEngine;

public class MultiplayerWindowTemplate : MonoBehaviour
{
    protected GameObject previousPanel;

    protected string OperationFailedTitle { get; private set; }

    protected void Start()
    {
        OperationFailedTitle = Localization.Get("OperationFailedKey");
    }

    protected void OnEnable() { }

    protected void OnDisable() { }

    protected void ShowLoadingOrInternetConnectionProblemPopUp(bool isLoadingStarted)
    {
        if (isLoadingStarted)
        {
            PopUpWindow.ShowLoadingWindow(true);
        }
        else
        {
            ShowOperationFailedPopUpWithServerErrorMessage(Localization.Get("ConnectionProblemKey"));
        }
    }

    protected void CloseLoadingPopUpWindow()
    {
        PopUpWindow.ShowLoadingWindow(false);
    }

    protected void ShowOperationFailedPopUpWithServerErrorMessage(string errorMessage)
    {
        PopUpWindow.ShowPopUpErrorWindow(OperationFailedTitle, errorMessage, null);
    }

    protected void switchToPanel(GameObject panel)
    {
        backToPanel(panel);
        // This is set after the panel is shown, so the panel's OnEnable still sees its former
        // previousPanel; the panel must carry a MultiplayerWindowTemplate.
        panel.GetComponent<MultiplayerWindowTemplate>().previousPanel = gameObject;
    }

    protected void backToPanel(GameObject panel)
    {
        gameObject.SetActive(false);
        panel.SetActive(true);
    }

    // The back action.
    public void BackToPreviousPanel()
    {
        backToPanel(previousPanel);
    }
}
