/*
 * Presents the share and more-games panel. InitPanel caches the view. ShowPanelAndMore shows the
 * panel with the yes/no prompt hidden, and Execute opens one of two download pages.
 */
using System;

public class ShareViewPresenter : ViewPresenterMono<ShareViewPresenter, ShareView>
{
    private ShareView shareView;

    protected override void InitPanel()
    {
        base.InitPanel();
        shareView = ViewComponent;
    }

    public void ShowPanelAndMore()
    {
        ShowPanel();
        shareView.HideYesNo();
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.moto.racing.rider.mrr");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.racing.car.traffic.b");
                break;
            // Any event other than Game1 or Game2 throws here, so the click sound is skipped and
            // the exception propagates out of Execute.
            default:
                throw new ArgumentOutOfRangeException();
        }
        SoundManager.Instance.PlayAudio("click");
    }
}
