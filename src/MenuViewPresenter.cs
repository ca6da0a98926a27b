/// <summary>
/// Presents the main menu. On Start it sets the game state to HOME and calls ShowPanel. ShowPanel
/// shows the car screen in place of the menu unless GameMgr.menuBack is set, and it calls
/// GameManager.GameStart in both cases. Menu events open the share screen or the car screen, or
/// start an exit flow that shows the share panel after 0.2 s.
/// </summary>
public class MenuViewPresenter : ViewPresenterMono<MenuViewPresenter, MenuView>
{
    private void Start()
    {
        GameMgr.Instance.GameState = GameState.HOME;
        ShowPanel();
    }
    public override void ShowPanel()
    {
        if(!GameMgr.Instance.menuBack)
        ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ShowPanel();
        else
        {
            base.ShowPanel();
        }
        GameManager.GameStart();
    }
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Exit:
                GameManager.ExitGame();
                SoundManager.Instance.PlayAudio("click");
                // Show is found by name through Invoke, 0.2 s after ExitGame.
                Invoke("Show",0.2f);
                break;
            case ViewEvent.MoreGame:
                ViewPresenterMono<ShareViewPresenter, ShareView>.Instance.ShowPanelAndMore();
                SoundManager.Instance.PlayAudio("click");
                break;
            case ViewEvent.Next:
                ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ShowPanel();
                SoundManager.Instance.PlayAudio("menu_play");
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.moto.racing.rider.mrr");
                break;
        }
    }
    private void Show()
    {
        ViewPresenterMono<ShareViewPresenter,ShareView>.Instance.ShowPanel();
    }
}
