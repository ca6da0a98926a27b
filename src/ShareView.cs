using UnityEngine;

/// <summary>
/// Exit confirmation and promotion panel. Quit and close are handled here, because the presenter
/// accepts only Game1 and Game2.
/// </summary>
public class ShareView : ViewMono {

    public const string btnYes = "btnYes";
    public const string btnNo = "btnNo";
    public const string btnClose = "btnClose";
    public const string btnGame1 = "btnGame1";
    public const string btnGame2 = "btnGame2";

    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<ShareViewPresenter>();
    }

    /// <summary>
    /// Every show brings the yes/no buttons back; the promotion path hides them right after.
    /// </summary>
    public override void ShowPanel()
    {
        base.ShowPanel();
        ButtonDict[btnYes].gameObject.SetActive(true);
        ButtonDict[btnNo].gameObject.SetActive(true);
    }

    public void HideYesNo()
    {
        ButtonDict[btnYes].gameObject.SetActive(false);
        ButtonDict[btnNo].gameObject.SetActive(false);
    }

    protected override bool HandButton(GameObject btn)
    {
        switch (btn.name)
        {
            case btnYes:
                Application.Quit();
                break;
            case btnNo:
            case btnClose:
                SoundManager.Instance.PlayAudio("click");
                HidePanel();
                break;
            case btnGame1:
                OnSendMessage(ViewEvent.Game1, null);
                break;
            case btnGame2:
                OnSendMessage(ViewEvent.Game2, null);
                break;
        }
        return true;
    }
}
