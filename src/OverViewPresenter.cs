/*
 * Handles the end of race screen. Next returns to the Garage scene and Restart reloads the active
 * scene. The other events hand off to GameManager for leaderboards, achievements, rating, sharing
 * or a download link. Show fills the view from an OverArgs.
 */
using UnityEngine.SceneManagement;
public class OverViewPresenter : ViewPresenterMono<OverViewPresenter, OverView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Next:
                SceneManager.LoadScene("Garage");
                break;
            case ViewEvent.Restart:
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                break;
            case ViewEvent.Rank:
                // The player's total star count is what the leaderboard call receives.
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star,1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.moto.racing.rider.mrr");
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;
        }
    }
    public void Show(OverArgs oa)
    {
        ViewComponent.Show(oa);
        // When RateNum is 0 or 1, the rate image shows and RateNum goes up by one; from 2 on, the
        // image is not activated here.
        if (SetManager.Instance.RateNum < 2)
        {
            ViewComponent.imgRate.gameObject.SetActive(true);
            SetManager.Instance.RateNum++;
        }
    }
}
