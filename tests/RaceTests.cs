/*
 * Plays the race scenes, entering them through Session.Race, the Next helper or a click sequence,
 * and then advancing time with wait. Each test checks the car controller, the game info and
 * results views, the minimap, the saved map records, and the calls logged for the platform. State
 * lives in static singletons such as GameMgr, GamePlay, MapManager and SetManager, so the helpers
 * read them at the moment of use. Race time is counted by adding up the waits after entering; for
 * example, wait 19.5 then wait 1 puts a check just after the 20-second mark.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The race scenes, reached by Play on the map screen, from the start to the results.</summary>
public class RaceTests
{
    /// <summary>
    /// Reads the player's car controller from GameMgr on every use, so after a restart it refers to
    /// the new race's car.
    /// </summary>
    static RCC_CarControllerV3 Player { get { return GameMgr.Instance.playerCarControll; } }

    /// <summary>
    /// Sets every wheel collider on the player car together. up takes all of them off the ground,
    /// which is how the airtime tests make the car fly.
    /// </summary>
    static void Lift(bool up)
    {
        foreach (var wheel in Player.GetComponentsInChildren<RCC_WheelCollider>())
        {
            wheel.isGrounded = !up;
        }
    }

    /// <summary>From the results (or the car selection) to a race on the given row of a league.</summary>
    static string Next(Session s, string league, int row)
    {
        // Two Next clicks with a 0.1-second wait leave the results; league, row and Play then
        // choose the race. Every click must find its button, and the final 1.3-second wait covers
        // the loading delay, which the Garage tests put at about one second.
        foreach (var c in new[] { "click btnNext", "wait 0.1", "click btnNext", "click " + league, "click MapRow(Clone) " + row, "click btnPlay" })
        {
            Assert.DoesNotContain("no clickable", s.Do(c));
        }
        return s.Do("wait 1.3");
    }

    static GameInfoView GameInfoView()
    {
        // The live game info view, read here for the fuel bar.
        return ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent;
    }

    /// <summary>What the platform stand-in was asked to do.</summary>
    static string[] Platform(Session s)
    {
        // Keeps the text after the eight-character U3dCall. marker in each matching line, in log
        // order, so a test can compare the whole ordered list of calls.
        return s.Log.Where(l => l.Contains("U3dCall.")).Select(l => l.Substring(l.IndexOf("U3dCall.") + 8)).ToArray();
    }

    static int Lit(OverView over)
    {
        // A star counts as lit only when its colour is exactly white.
        return over.stars.Count(i => i.color == Color.white);
    }

    [Fact]
    public void RaceStartsWithTheCurrentCarTheMapsAiCarsAndTheSavedSettings()
    {
        using (var s = new Session())
        {
            // Car3 is unlocked with speed level 2 and fuel level 1, and control 1 and camera 2 are
            // set before entering, so the race must take them from the managers. Two btnNextCar
            // clicks move from Car1 to Car3, and the map's best time is seeded as 1:07 with
            // fraction 0.5.
            var car = CarManager.Instance.cars[2];
            car.Locked = false;
            car.SpeedLevel = 2;
            car.FuelLevel = 1;
            SetManager.Instance.ControlType = 1;
            SetManager.Instance.CameraType = 2;
            MapManager.Instance.mapList[0].SetBestTime(1, 7, 0.5f);
            s.Do("click btnPlay", "click btnNextCar", "click btnNextCar", "click btnNext", "click btnAmateur", "click MapRow(Clone) 0", "click btnPlay", "wait 1.3");

            Assert.Equal("Car3", Player.name.Replace("(Clone)", ""));
            Assert.Equal("Player", Player.tag);
            // Car3 at speed level 2 gives top speed 194, brake torque 2400 and engine torque 1900.
            // Fuel level 1 fills the bar to 14 on the 30 scale it divides by.
            Assert.Equal(new[] { 194f, 2400f, 1900f }, new[] { Player.maxspeed, Player.brakeTorque, Player.engineTorque });
            Assert.Equal(14f / 30f, GameInfoView().imgFuel.fillAmount, 4);
            // Seven AI cars besides the player, matching /8, each capped at speed 120 with 1200
            // engine torque.
            var ai = GamePlay.Instance.aiCars.Where(c => c.carController != Player).ToList();
            Assert.Equal(7, ai.Count);
            Assert.All(ai, c => Assert.Equal(new[] { 120f, 1200f }, new[] { c.maximumSpeed, c.carController.engineTorque }));
            // Camera type 2 selects the WHEEL camera. With control type 1 steering comes from the
            // axis: tilt 0.9 is ignored, and axis -0.5 becomes the steer input.
            Assert.Equal(RCC_Camera.CameraMode.WHEEL, RCC_Camera.Instance.cameraMode);
            s.Do("tilt 0.9", "axis -0.5");
            Assert.Equal(-0.5f, Player.steerInput);
            // The seeded best time prints as 01:, 07: and 50, the fraction 0.5 shown times 100.
            Assert.Equal(new[] { "01:", "07:", "50", "/8", "/2" }, new[] { "txtBestMinute", "txtBestSecond", "txtBestMilliSecond", "txtCarsNum", "txtLapNum" }.Select(s.Label));

            int speed = int.Parse(s.Label("txtCurrentSpeed"));
            // Two seconds of racing move the clock to 02: and raise the speed while the best time
            // stays. The AI cars must be moving, but within their 120 cap.
            s.Do("wait 2");
            Assert.Equal("02:", s.Label("txtSecond"));
            Assert.True(int.Parse(s.Label("txtCurrentSpeed")) > speed);
            Assert.Equal("07:", s.Label("txtBestSecond"));
            Assert.All(ai, c => Assert.InRange(c.carController.CurrentSpeed, 1f, 120f));
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void RankLapMinimapAndFireFollowTheCars()
    {
        using (var s = new Session())
        {
            s.Race();
            // The player starts eighth on lap one.
            Assert.Equal(new[] { "8", "1" }, new[] { s.Label("txtRank"), s.Label("txtLap") });
            var markers = MiniMap.Instance.markers;
            Assert.Equal(8, markers.Count);
            // Eight markers, one per car; only the player's is red.
            var mine = markers.Single(m => m.tag == "Player");
            Assert.Equal(Color.red, mine.markerImage.color);
            Assert.All(markers.Where(m => m != mine), m => Assert.NotEqual(Color.red, m.markerImage.color));
            var starts = markers.Select(m => m.markerImage.rectTransform.localPosition).ToList();

            // After 15 seconds the player leads and every marker has moved from its start. The
            // player's marker y tracks the car's world z as (z - 100) * 0.3, within one unit; for
            // example, z = 200 gives y = 30.
            s.Do("wait 15");
            Assert.Equal("1", s.Label("txtRank"));
            Assert.Equal(1, GameMgr.Instance.playerAICarControll.rank);
            var pos = mine.markerImage.rectTransform.localPosition;
            Assert.DoesNotContain(markers, m => m.markerImage.rectTransform.localPosition.Equals(starts[markers.IndexOf(m)]));
            Assert.InRange(pos.y - (Player.transform.position.z - 100f) * 0.3f, -1f, 1f);
            // The fire object is off on lap 1 and on once lap 2 shows, 28 waited seconds in.
            Assert.False(GamePlay.Instance.fire.activeSelf);

            s.Do("wait 13");
            Assert.Equal("2", s.Label("txtLap"));
            Assert.True(GamePlay.Instance.fire.activeSelf);
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void NitroTakesTwoLevelsDrainsTheTankAndEmptyRestoresTheCar()
    {
        using (var s = new Session())
        {
            // Blur is off before the race, so the first nitro level can be checked with the blur
            // effect disabled.
            SetManager.Instance.Blur = false;
            s.Race();
            var blur = RCC_Camera.Instance.cam.GetComponent<RadialBlurEffect2>();
            float rpm = Player.maxEngineRPM;
            // One nitro click raises Car1's speed 150 and torque 1500 to 170 and 4500 and lifts
            // the rpm limit by 1000. It lights the second flame, with no blur, and shows a nitro
            // timer.
            s.Do("click btnFull");
            Assert.Equal(new[] { 170f, 4500f, rpm + 1000 }, new[] { Player.maxspeed, Player.engineTorque, Player.maxEngineRPM });
            Assert.True(Player.Flame2.activeSelf);
            Assert.False(Player.Flame1.activeSelf);
            Assert.False(blur.enabled);
            Assert.NotNull(s.Label("txtFullTime"));

            // Blur is turned back on in the pause settings. A second click then reaches level 2:
            // 190, 7500 and rpm + 2000, with the first flame and blur. One second on, the bar
            // shows fullTime / 30, between 6.5/30 and 7/30.
            s.Do("click btnPause", "wait 0.2", "click btnShowSet", "click btnBlur", "click btnCloseSet", "click btnResume", "click btnFull", "wait 1");
            Assert.Equal(new[] { 190f, 7500f, rpm + 2000 }, new[] { Player.maxspeed, Player.engineTorque, Player.maxEngineRPM });
            Assert.True(Player.Flame1.activeSelf);
            Assert.True(blur.enabled);
            float fill = GameInfoView().imgFuel.fillAmount;
            Assert.InRange(fill, 6.5f / 30f, 7f / 30f);
            Assert.Equal(GameMgr.Instance.fullTime / 30f, fill, 4);

            // Three more seconds empty the tank, so fullTime reaches zero or below. The car drops
            // back to 150, 1500 and its original rpm; flames, blur and nitro sound stop, and the
            // timer label goes.
            s.Do("wait 3");
            Assert.Equal(new[] { 150f, 1500f, rpm }, new[] { Player.maxspeed, Player.engineTorque, Player.maxEngineRPM });
            Assert.False(Player.Flame1.activeSelf || Player.Flame2.activeSelf || blur.enabled || Player.NOSSound.isPlaying);
            Assert.Null(s.Label("txtFullTime"));
            Assert.True(GameMgr.Instance.fullTime <= 0f);
            Assert.Equal(GameMgr.Instance.fullTime / 30f, GameInfoView().imgFuel.fillAmount, 4);

            // With the tank empty a further click does nothing: useFull stays false and the speed
            // stays 150.
            s.Do("click btnFull");
            Assert.Equal(150f, Player.maxspeed);
            Assert.False(GameMgr.Instance.useFull || Player.Flame2.activeSelf);
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void AirtimeCountsOffTheGroundAbove60AndSafeTimeAfter30Seconds()
    {
        using (var s = new Session())
        {
            s.Race();
            // With every wheel up, the flight timer still waits for the speed to pass 60. After 2
            // seconds the car is below 60 and no flight time shows.
            Lift(true);
            s.Do("wait 2");
            Assert.True(Player.CurrentSpeed < 60f);
            Assert.Null(s.Label("txtFlyTime"));
            // After 6 seconds the car is above 60 and the flight time is between 1 and 2.5, so
            // only the time above 60 is counted.
            s.Do("wait 4");
            Assert.True(Player.CurrentSpeed > 60f);
            float fly = float.Parse(s.Label("txtFlyTime"), System.Globalization.CultureInfo.InvariantCulture);
            Assert.InRange(fly, 1f, 2.5f);
            // One grounded wheel is enough to end the flight and clear the label within 0.1
            // seconds.
            Player.RearRightWheelCollider.isGrounded = true;
            s.Do("wait 0.1");
            Assert.Null(s.Label("txtFlyTime"));

            // After 28.1 waited seconds there is no safe time; at 31.1 it reads 1 point something,
            // consistent with a count that starts at 30 seconds.
            s.Do("wait 22");
            Assert.Null(s.Label("txtSafeTime"));
            s.Do("wait 3");
            Assert.Equal("1.", s.Label("txtSafeTime").Substring(0, 2));
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void RacesEndByLapsWithStarsCoinsBestTimeUnlocksAndTheRatingTwice()
    {
        using (var s = new Session())
        {
            // Maps 5 and 6 get three stars and map 7 gets two. Together with the four three-star
            // wins below, the total comes to 4 × 3 + 3 + 3 + 2 = 20.
            var maps = MapManager.Instance.mapList;
            foreach (var i in new[] { 5, 6, 7 })
            {
                maps[i].Locked = false;
                maps[i].StarNum = i == 7 ? 2 : 3;
            }
            s.Race();
            // Nitro and then a two-second lift earn bonuses, and the remaining wait runs past the
            // finish, 42 seconds in all.
            s.Do("click btnFull", "wait 5");
            Lift(true);
            s.Do("wait 2");
            Lift(false);
            s.Do("wait 35");
            Assert.Equal(GameStateRALMEVEL.GAMEOVER, GameR.gameState);
            // Two full-screen ads: the one that Play shows, as in the Garage tests, and one more
            // by the end.
            Assert.Equal(2, s.Log.Count(l => l.Contains("AdsManager.ShowFullAds")));
            var over = ViewPresenterMono<OverViewPresenter, OverView>.Instance.ViewComponent;
            Assert.Equal(new[] { "1", "30" }, new[] { s.Label("txtRank"), s.Label("txtNitroCoins") });
            Assert.Equal(3, Lit(over));
            // The reward is a base 300 plus the flight, nitro and safe bonuses shown, and the same
            // sum is added to the starting 1000 coins.
            int coins = 300 + new[] { "txtFlyCoins", "txtNitroCoins", "txtSafeCoins" }.Sum(n => int.Parse(s.Label(n)));
            Assert.Equal(coins.ToString(), s.Label("txtCoins"));
            Assert.Equal(1000 + coins, PlayerManager.Instance.player.Coins);
            var best = maps[0];
            string time = s.Label("txtTime");
            // txtTime must equal the saved best time formatted as mm:ss:cc, with the fraction
            // times 100, so a first finish stores its time as the best.
            Assert.Equal(time, best.BestMinute.ToString("00") + ":" + best.BestSecond.ToString("00") + ":" + (best.BestMillisecond * 100).ToString("00"));
            // The rating panel shows on this first finish and closes back to the results. Maps 2
            // to 4 are now unlocked, while map 9 stays locked.
            Assert.Contains("btnRate2", s.Screen);
            Assert.DoesNotContain("btnRate2", s.Do("click btnClose"));
            Assert.True(s.Shows("OverView"));
            Assert.Equal(new[] { false, false, false, true }, new[] { 2, 3, 4, 9 }.Select(i => maps[i].Locked));

            int all = 1000 + coins;
            // Three more Amateur wins on rows 2 to 4, each 300 plus only the safe bonus. The
            // rating panel comes back on the first of them only, so it appears on two finishes in
            // all.
            foreach (var row in new[] { 2, 3, 4 })
            {
                Next(s, "btnAmateur", row);
                s.Do("wait 40");
                Assert.Equal(new[] { "1", (300 + int.Parse(s.Label("txtSafeCoins"))).ToString() }, new[] { s.Label("txtRank"), s.Label("txtCoins") });
                Assert.Equal(3, Lit(ViewPresenterMono<OverViewPresenter, OverView>.Instance.ViewComponent));
                Assert.Equal(3, maps[row].StarNum);
                Assert.Equal(row == 2, s.Screen.Contains("btnRate2"));
                all += int.Parse(s.Label("txtCoins"));
            }
            // Every reward was banked, and the 20 stars unlock Urban and maps 9 and 10 but not 11.
            Assert.Equal(all, PlayerManager.Instance.player.Coins);
            Assert.Equal(20, PlayerManager.Instance.Star);
            Assert.False(PlayerManager.Instance.player.UrbanLocked);
            Assert.Equal(new[] { false, false, true }, new[] { 9, 10, 11 }.Select(i => maps[i].Locked));
            // Reopening row 0 shows the time from the first race as its best, since the later
            // races ran on other rows.
            s.Do("click btnNext", "wait 0.1", "click btnNext", "click btnAmateur", "click MapRow(Clone) 0");
            Assert.Equal(time, s.Label("txtBestTime"));
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void WeedOutDropsTheLastCarEvery20SecondsUntilThePlayerIsAloneOrLast()
    {
        using (var s = new Session())
        {
            MapManager.Instance.mapList[1].Locked = false;
            MapManager.Instance.mapList[36].Locked = false;
            PlayerManager.Instance.player.ClubLocked = false;
            s.Race("btnAmateur", 1);
            // Amateur row 1 is an elimination race: eight cars, no lap label and a 20-second
            // countdown.
            Assert.Equal(new[] { "/8", null, "20" }, new[] { s.Label("txtCarsNum"), s.Label("txtLap"), s.Label("txtNexteltminationTime") });
            // Just before 20 seconds the last-ranked car is an AI car. A second later it has been
            // destroyed, so Unity's null check on it is true, and the car list, the markers and /7
            // have all dropped by one.
            s.Do("wait 19.5");
            var cars = GamePlay.Instance.aiCars;
            var last = cars.OrderBy(c => c.rank).Last();
            Assert.NotEqual(GameMgr.Instance.playerAICarControll, last);
            Assert.Equal(8, MiniMap.Instance.markers.Count);
            s.Do("wait 1");
            Assert.True(last == null);
            Assert.Equal(7, cars.Count);
            Assert.Equal(7, MiniMap.Instance.markers.Count);
            Assert.Equal("/7", s.Label("txtCarsNum"));
            // One car goes every 20 seconds: 8 at the start and 2 after 120.5 seconds. At 140.5
            // only the player's marker is left, ranked first, with three stars.
            s.Do("wait 100");
            Assert.Equal("/2", s.Label("txtCarsNum"));
            s.Do("wait 20");
            Assert.Single(MiniMap.Instance.markers);
            Assert.Equal("1", s.Label("txtRank"));
            Assert.Equal(3, MapManager.Instance.mapList[1].StarNum);

            // In the first Club race the player is last at 19.5 seconds, and the results appear at
            // the first cut: rank 8, no coins, no stars, and all eight cars still listed.
            Next(s, "btnClub", 0);
            s.Do("wait 19.5");
            Assert.Equal(8, GameMgr.Instance.playerAICarControll.rank);
            Assert.False(s.Shows("OverView"));
            s.Do("wait 1");
            Assert.Equal(new[] { "8", "0" }, new[] { s.Label("txtRank"), s.Label("txtCoins") });
            Assert.Equal(8, GamePlay.Instance.aiCars.Count);
            Assert.Equal(0, MapManager.Instance.mapList[36].StarNum);
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void LimitTimeShowsTheThreeStarTimesAndGivesStarsByTheTimeLeft()
    {
        using (var s = new Session())
        {
            // Classic row 47 is mapList[142], a LimitTime race with one car and three laps. Its
            // star thresholds print as 00:52:00, 01:02:00 and 01:12:00.
            var map = MapManager.Instance.mapList[142];
            map.Locked = false;
            PlayerManager.Instance.player.ClassicLocked = false;
            s.Race("btnClassic", 47);
            Assert.Equal(GameMode.LimitTime, MapManager.Instance.currentMap.gameMode);
            Assert.Equal(new[] { "00:52:00", "01:02:00", "01:12:00", "/1", "/3" }, new[] { "txtThreeStar", "txtTwoStar", "txtOneStar", "txtCarsNum", "txtLapNum" }.Select(s.Label));
            // A time of 00:55:40 is over the three-star 52 seconds but under the two-star 62, so
            // the race earns two stars and 450 coins.
            s.Do("wait 60");
            Assert.Equal(new[] { "00:55:40", "450" }, new[] { s.Label("txtTime"), s.Label("txtCoins") });
            Assert.Equal(2, Lit(ViewPresenterMono<OverViewPresenter, OverView>.Instance.ViewComponent));
            Assert.Equal(2, map.StarNum);
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void PauseSilencesAndFreezesTheRaceAndItsPanelSetsResumesRestartsAndLeaves()
    {
        using (var s = new Session())
        {
            s.Race();
            var music = SoundManager.Instance.GetComponentsInChildren<AudioSource>(true).Single(a => a.loop);
            Player.engineSoundOn.Play(); // the car controller's own engine sound, which the stand-in leaves to the game
            // Pausing sets PAUSE and disables every AudioSource at once. The pause view only
            // replaces the game view after 0.2 seconds, when time is frozen, and a further second
            // must not move the car.
            s.Do("click btnPause");
            Assert.Contains("state PAUSE", s.Screen);
            Assert.All(Object.FindObjectsOfType<AudioSource>(), a => Assert.False(a.enabled));
            Assert.False(s.Shows("PauseView"));
            s.Do("wait 0.2");
            Assert.True(s.Shows("PauseView") && !s.Shows("GameView"));
            Assert.Contains("time frozen", s.Screen);
            Assert.Equal(GameState.PAUSE, GameMgr.Instance.GameState);
            var at = Player.transform.position;
            s.Do("wait 1");
            Assert.Equal(at, Player.transform.position);

            // Volume sliders in the pause settings are held until the panel closes, with both
            // volumes staying 1 meanwhile, while mute and blur take effect at once.
            s.Do("click btnShowSet", "slider musicSlider 0.3", "slider soundSlider 0.6", "click btnSound", "click btnBlur");
            Assert.Equal(new[] { 1f, 1f }, new[] { SetManager.Instance.MusicVolume, SetManager.Instance.SoundVolume });
            Assert.Contains("btnSound[imgSound off]  btnBlur[imgBlur off]", s.Screen);
            Assert.True(SetManager.Instance.SoundMute && !SetManager.Instance.Blur);
            // The camera and control dropdowns also apply at once: WHEEL camera, and axis steering
            // of 0.7 while still paused.
            s.Do("dropdown dropCamera 2", "dropdown dropControl 1", "axis 0.7");
            Assert.Equal(RCC_Camera.CameraMode.WHEEL, RCC_Camera.Instance.cameraMode);
            Assert.Equal(0.7f, Player.steerInput);
            // Closing the settings applies 0.3 and 0.6. btnTG, btnRank and btnLevel each make one
            // platform call, in that order.
            s.Do("click btnCloseSet", "click btnTG", "click btnRank", "click btnLevel");
            Assert.Equal(new[] { 0.3f, 0.6f }, new[] { SetManager.Instance.MusicVolume, SetManager.Instance.SoundVolume });
            Assert.Equal(new[] { "OpenDownload com.moto.racing.rider.mrr", "ShowLeaderboardsRequested 0 1", "ShowAchievementsRequested 0" }, Platform(s));

            // Resume brings back the game view and the car moves again. The engine sound is
            // re-enabled and playing, and the music volume is 0.3 but stays muted because sound
            // was turned off.
            s.Do("click btnResume", "wait 0.5");
            Assert.True(s.Shows("GameView") && !s.Shows("PauseView"));
            Assert.NotEqual(at, Player.transform.position);
            Assert.True(Player.engineSoundOn.enabled && Player.engineSoundOn.isPlaying);
            Assert.Equal(0.3f, music.volume);
            Assert.True(music.isPlaying && music.mute);
            // Turning sound back on from a second pause unmutes the music.
            s.Do("click btnPause", "wait 0.2", "click btnShowSet", "click btnSound", "click btnCloseSet", "click btnResume");
            Assert.True(music.isPlaying && !music.mute);

            var race = GamePlay.Instance;
            // Restart from pause logs an interstitial and shows Loading after 0.2 seconds. Within
            // 1.2 seconds it builds a new GamePlay, with the clock at zero and the player eighth.
            s.Do("click btnPause", "wait 0.2", "click btnRestart");
            Assert.Contains(s.Log, l => l.EndsWith("Ads.showAdMobInterstitialOnly"));
            s.Do("wait 0.2");
            Assert.Equal("Loading...", s.Label("txtLoading"));
            s.Do("wait 1");
            Assert.NotEqual(race, GamePlay.Instance);
            Assert.Equal(new[] { "00:", "8" }, new[] { s.Label("txtSecond"), s.Label("txtRank") });

            // Menu from pause returns to the Garage in MENU state but lands on the car screen, not
            // the menu view.
            s.Do("click btnPause", "wait 0.2", "click btnMenu", "wait 0.1");
            Assert.Contains("scene Garage, state MENU", s.Screen);
            Assert.True(s.Shows("CarsView") && !s.Shows("MenuView"));
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void ResultsButtonsReachThePlatformRestartTheRaceAndGoBackToTheCars()
    {
        using (var s = new Session())
        {
            s.Race();
            // After a 40-second race each of the six result buttons makes one platform call, in
            // click order; btnRate and btnRate2 both rate the game.
            s.Do("wait 40");
            foreach (var button in new[] { "btnRank", "btnLevel", "btnRate", "btnRate2", "btnShare", "btnGame1" })
            {
                Assert.DoesNotContain("no clickable", s.Do("click " + button));
            }
            Assert.Equal(new[] { "ShowLeaderboardsRequested 3 1", "ShowAchievementsRequested 3", "RateGame", "RateGame", "ShareOther", "OpenDownload com.moto.racing.rider.mrr" }, Platform(s));

            var race = GamePlay.Instance;
            // Restart from the results builds a new race within 0.1 seconds, with the results
            // hidden and the clock at zero.
            s.Do("click btnRestart", "wait 0.1");
            Assert.NotEqual(race, GamePlay.Instance);
            Assert.True(s.Shows("GameView") && !s.Shows("OverView"));
            Assert.Equal("00:", s.Label("txtSecond"));
            // Next after another finish returns to the Garage car screen.
            s.Do("wait 40", "click btnNext", "wait 0.1");
            Assert.Contains("scene Garage", s.Screen);
            Assert.True(s.Shows("CarsView") && !s.Shows("MenuView"));
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void TiltButtonsAndWheelSteerFromTheirOwnSourceUntilTheRaceEnds()
    {
        using (var s = new Session())
        {
            s.Race();
            // The race's initial control steers from tilt, so 0.4 beats axis -1. Controls 1 and 2,
            // set through the pause settings, both steer from the axis.
            s.Do("tilt 0.4", "axis -1");
            Assert.Equal(0.4f, Player.steerInput);
            s.Do("click btnPause", "wait 0.2", "click btnShowSet", "dropdown dropControl 1", "click btnCloseSet", "click btnResume", "tilt -0.2");
            Assert.Equal(-1f, Player.steerInput);
            s.Do("click btnPause", "wait 0.2", "click btnShowSet", "dropdown dropControl 2", "click btnCloseSet", "click btnResume", "axis 0.25");
            Assert.Equal(0.25f, Player.steerInput);

            // Once the results show, neither axis nor tilt changes the steer input, which keeps
            // its last value of 0.25.
            s.Do("wait 40");
            Assert.True(s.Shows("OverView"));
            s.Do("axis -0.6", "tilt 0.9");
            Assert.Equal(0.25f, Player.steerInput);
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void LosingFocusFreezesTheRaceRegainingItResumesAndAPauseStays()
    {
        using (var s = new Session())
        {
            s.Race();
            // Each focus command toggles focus. Losing it after one second freezes the clock and
            // the car for the next two seconds.
            s.Do("wait 1", "focus");
            Assert.Contains("time frozen", s.Screen);
            string clock = s.Label("txtSecond") + s.Label("txtMilliSecond");
            var at = Player.transform.position;
            s.Do("wait 2");
            Assert.Equal(clock, s.Label("txtSecond") + s.Label("txtMilliSecond"));
            Assert.Equal(at, Player.transform.position);

            // Regaining focus resumes, and one more second brings the clock to 02:, the first
            // second plus this one.
            s.Do("focus", "wait 1");
            Assert.DoesNotContain("time frozen", s.Screen);
            Assert.Equal("02:", s.Label("txtSecond"));
            Assert.NotEqual(at, Player.transform.position);

            // Focus changes during a pause do not end it: time stays frozen after focus is lost
            // and regained, and the pause view stays up.
            s.Do("click btnPause", "wait 0.2", "focus", "wait 1");
            Assert.Contains("time frozen", s.Screen);
            s.Do("focus", "wait 1");
            Assert.Contains("time frozen", s.Screen);
            Assert.True(s.Shows("PauseView"));
            Assert.Empty(s.Errors);
        }
    }
}
