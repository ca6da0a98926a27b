public class GameInfoViewPresenter : ViewPresenterMono<GameInfoViewPresenter, GameInfoView>
{
    public void Show(float min, float second, float millisecond, int lap, int carNum, int lapNum)
    {
        ViewComponent.Show(min, second, millisecond, lap, carNum, lapNum);
    }

    /// <summary>
    /// The limits match GameMgr.LimitTimeStar: 3 stars with 20 s to spare, 2 with 10 s, 1 within
    /// the pass time.
    /// </summary>
    public void ShowLimitTime(float passTime)
    {
        ViewComponent.ShowLimitTime(passTime - 20, 3);
        ViewComponent.ShowLimitTime(passTime - 10, 2);
        ViewComponent.ShowLimitTime(passTime, 1);
    }
}
