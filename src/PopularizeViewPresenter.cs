/// <summary>
/// A promotion panel that opens at most twice per presenter instance, counted by num. Its only
/// handled event, Game3, calls GameManager.OpenDownload with a fixed package id.
/// </summary>
public class PopularizeViewPresenter : ViewPresenterMono<PopularizeViewPresenter, PopularizeView>
{
    private int num = 0;
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Game3:
                GameManager.OpenDownload("com.racing.traffic.high.speed.rths");
                break;
        }
    }

    public override void ShowPanel()
    {
        if (num >= 2)
        {
            return;
        }
        base.ShowPanel();
        num++;
    }
}
