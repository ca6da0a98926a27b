/*
 * Each test starts a fresh Session, drives the game with click and wait commands, and reads the
 * printed labels. Together they check the mm:ss:hh time format, which best time a map keeps, and
 * that a finished race pays only once. Time rebuilds the expected text from a map's stored best.
 */
using Xunit;

/// <summary>The race clock, the best time and the payout of a finished race, each seen from the start.</summary>
public class ResultTests
{
    static string Time(Map map)
    {
        // BestMillisecond holds a fraction of a second, so 0.37 times 100 prints as 37, and the
        // "00" format pads 1 minute and 5 seconds to 01:05.
        return map.BestMinute.ToString("00") + ":" + map.BestSecond.ToString("00") + ":" + (map.BestMillisecond * 100).ToString("00");
    }

    [Fact]
    public void TimeLabelsShowHundredths()
    {
        using (var s = new Session())
        {
            var map = MapManager.Instance.mapList[0];
            map.SetBestTime(1, 5, 0.37f);
            s.Do("click btnPlay", "click btnClose", "click btnNext", "click btnAmateur", "click MapRow(Clone) 0");
            Assert.Equal("01:05:37", s.Label("txtBestTime"));
            s.Race();
            Assert.Equal("37", s.Label("txtBestMilliSecond"));
            var info = ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent;
            // 80.25 seconds splits into 1 minute, 20 seconds and 25 hundredths, so the label reads
            // 01:20:25.
            info.ShowLimitTime(80.25f, 3);
            Assert.Equal("01:20:25", info.TextDict["txtThreeStar"].text);

            map.SetBestTime(0, 0, 0f);
            s.Do("wait 60");
            string time = s.Label("txtTime");
            Assert.Equal(Time(map), time);
            // Index 6 is the hundredths field, which must not be 00 for this race.
            Assert.NotEqual("00", time.Substring(6));
        }
    }

    [Fact]
    public void TheBestTimeIsKeptWhole()
    {
        using (new Session())
        {
            var map = MapManager.Instance.mapList[0];
            map.SetBestTime(2, 30, 0.5f);
            // The faster 1:45.9 replaces 2:30.5, but the slower 1:50.1 is ignored whole, without
            // taking its .1 fraction.
            map.SetBestTime(1, 45, 0.9f);
            Assert.Equal("01:45:90", Time(map));
            map.SetBestTime(1, 50, 0.1f);
            Assert.Equal("01:45:90", Time(map));
        }
    }

    [Fact]
    public void ARaceOnATrackWithABestTimeShowsItAfterATrackWithout()
    {
        using (var s = new Session())
        {
            s.Race();
            s.Do("wait 2", "click btnPause", "wait 0.3", "click btnMenu", "wait 0.1");
            MapManager.Instance.mapList[0].SetBestTime(0, 50, 0.25f);
            s.Do("click btnNext", "click btnAmateur", "click MapRow(Clone) 0", "click btnPlay", "wait 1.2", "wait 3");
            // The seconds label carries its trailing colon.
            Assert.Equal("50:", s.Label("txtBestSecond"));
            Assert.Equal("25", s.Label("txtBestMilliSecond"));
        }
    }

    [Fact]
    public void AFinishedRacePaysOnce()
    {
        using (var s = new Session())
        {
            s.Race();
            s.Do("wait 60");
            Assert.True(s.Shows("OverView"));
            int coins = PlayerManager.Instance.player.Coins;
            // The balance read once the overview shows must not change over another 40 seconds.
            s.Do("wait 40");
            Assert.Equal(coins, PlayerManager.Instance.player.Coins);
            Assert.Empty(s.Errors);
        }
    }
}
