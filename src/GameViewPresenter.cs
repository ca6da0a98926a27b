/// <summary>
/// Answers GameView events: Pause plays the click sound and opens the pause panel, Full calls
/// GameMgr.UseFull; other events are ignored.
/// </summary>
public class GameViewPresenter : ViewPresenterMono<GameViewPresenter, GameView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Pause:
                SoundManager.Instance.PlayAudio("click");
                ViewPresenterMono<PauseViewPresenter, PauseView>.Instance.ShowPanel();
                break;
            case ViewEvent.Full:
                GameMgr.Instance.UseFull();
                break;
        }
    }
}
