/*
 * Drives the Garage scene through a Session that takes text commands (click, wait, slider,
 * dropdown, load, show) and returns the printed screen. Each test then checks that screen text,
 * the Log lines and the state held by the static managers. Every test opens its own Session in a
 * using block and begins on the menu, so values such as the 1000 starting coins and the HOME state
 * are the start-up state the steps build on. Several tests end by asserting that Errors is empty,
 * so any error logged along the way fails them.
 */
using System.Collections.Generic;
using System.Linq;
using PreviewLabs;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>The Garage's jobs, played from the start through the example's scenes.</summary>
public class GarageTests
{
    /// <summary>
    /// Counts Log lines that contain the text anywhere. One line naming it twice counts once, and a
    /// longer entry that includes it also counts.
    /// </summary>
    static int Count(Session s, string text)
    {
        return s.Log.Count(l => l.Contains(text));
    }

    [Fact]
    public void StartOpensTheMenuWithTheManagersTheStoreTipAndOneAnalyticsEvent()
    {
        using (var s = new Session())
        {
            Assert.True(s.Shows("MenuView"));
            Assert.Equal("OnInitialized", s.Label("txtTip"));
            // Six cars and 145 maps are the full catalogues loaded at start. The race tests index
            // maps by these positions, such as 36 and 142.
            Assert.Equal(6, CarManager.Instance.cars.Count);
            Assert.Equal(145, MapManager.Instance.mapList.Count);
            Assert.NotNull(SetManager.Instance);
            Assert.Equal(GameState.HOME, GameMgr.Instance.GameState);
            Assert.Equal(GameStateRALMEVEL.MENU, GameR.gameState);
            Assert.Equal(1, Count(s, "LogEvent StartGame"));
            // The play label pulses. Sampling its font size every 0.02 seconds for 1.2 seconds
            // must see both 25 and 35, so the animation has to reach both ends within that time.
            var label = Host.Find<Text>("txtPlay");
            var sizes = new HashSet<int>();
            for (int i = 0; i < 60; i++)
            {
                s.Do("wait 0.02");
                sizes.Add(label.fontSize);
            }
            Assert.Contains(25, sizes);
            Assert.Contains(35, sizes);
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void MenuPlayShowsTheCarsAndThePromotionAtMostTwice()
    {
        using (var s = new Session())
        {
            s.Do("click btnPlay");
            Assert.True(s.Shows("CarsView"));
            Assert.Equal("1000", s.Label("txtCoins"));
            Assert.True(s.Shows("PopularizeView"));
            s.Do("click btnGame3");
            Assert.Equal(1, Count(s, "OpenDownload com.racing.traffic.high.speed.rths"));
            // Closing the promotion must not bring it straight back. The next shop-and-back trip
            // shows it a second time, and after that one is closed a third trip does not, which is
            // the at-most-twice rule.
            Assert.DoesNotContain("PopularizeView", s.Do("click btnClose"));
            Assert.Contains("PopularizeView", s.Do("click btnShop", "click btnBack"));
            Assert.DoesNotContain("PopularizeView", s.Do("click btnClose", "click btnShop", "click btnBack"));
        }
    }

    [Fact]
    public void MenuMoreShowsTheShareLinksWithoutYesOrNo()
    {
        using (var s = new Session())
        {
            s.Do("click btnMore");
            Assert.True(s.Shows("ShareView"));
            // From More the share view has no yes/no pair. Reached through Exit, the screen gains
            // btnYes and btnNo after a 0.2-second wait.
            Assert.DoesNotContain("btnYes", s.Screen);
            s.Do("click btnGame1", "click btnGame2");
            Assert.Equal(1, Count(s, "OpenDownload com.moto.racing.rider.mrr"));
            Assert.Equal(1, Count(s, "OpenDownload com.racing.car.traffic.b"));
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void MenuExitShowsAnAdThenAsksAndYesQuits()
    {
        using (var s = new Session())
        {
            s.Do("click btnExit");
            Assert.Equal(GameStateRALMEVEL.EXIT, GameR.gameState);
            // Exit sets the EXIT state and shows one full-screen ad at once. The yes/no screen
            // only appears after 0.2 seconds, so checking right away finds ShareView hidden.
            Assert.Equal(1, Count(s, "ShowFullAds"));
            Assert.False(s.Shows("ShareView"));
            Assert.Contains("btnYes  btnNo", s.Do("wait 0.2"));
            Assert.DoesNotContain("ShareView", s.Do("click btnNo"));
            // The second exit repeats the wait because btnYes is not on screen before it; Yes ends
            // with Host.Quit set.
            s.Do("click btnExit", "wait 0.2", "click btnYes");
            Assert.True(Host.Quit);
        }
    }

    [Fact]
    public void MenuGame1OpensItsStorePage()
    {
        using (var s = new Session())
        {
            s.Do("click btnGame1");
            Assert.Equal(1, Count(s, "OpenDownload com.moto.racing.rider.mrr"));
        }
    }

    [Fact]
    public void CarsBuyAndUpgradeForCoinsAndRefuseWhenShortOrAtTheCap()
    {
        using (var s = new Session())
        {
            s.Do("click btnPlay", "click btnClose", "click btnNextCar");
            Assert.Equal("Car2", s.Label("txtCarName"));
            Assert.Equal("8000", s.Label("txtPrice"));
            // Car2 costs 8000 against the starting 1000. Buy is refused, the car stays locked, and
            // Next will not leave for the map while a locked car is selected.
            s.Do("click btnBuy");
            Assert.Equal("NOT Enough Coins", s.Label("txtTip"));
            Assert.True(CarManager.Instance.cars[1].Locked);
            s.Do("click btnNext");
            Assert.False(s.Shows("MapView"));

            // With 31000 coins the purchase goes through: 31000 - 8000 = 23000.
            PlayerManager.Instance.AddCoins(30000);
            s.Do("click btnBuy");
            Assert.Equal("OWNED", s.Label("txtPrice"));
            Assert.Equal("23000", s.Label("txtCoins"));
            // Five speed clicks stop at level 4. The fifth is refused at the cap and the label
            // shows MAX; the four paid levels cost 23000 - 8000 = 15000 in all.
            for (int i = 0; i < 5; i++)
            {
                s.Do("click btnUpgradeSpeed");
            }
            Assert.Equal(4, CarManager.Instance.cars[1].SpeedLevel);
            Assert.Equal("MAX", s.Label("txtSpeedCoins"));
            Assert.Equal("8000", s.Label("txtCoins"));
            // Acc, brake and two fuel upgrades cost 8000 - 4100 = 3900 together.
            s.Do("click btnUpgradeAcc", "click btnUpgradeBrake", "click btnUpgradeFuel", "click btnUpgradeFuel");
            Assert.Equal(new[] { 1, 1, 2 }, new[] { CarManager.Instance.cars[1].AccLevel, CarManager.Instance.cars[1].BrakeLevel, CarManager.Instance.cars[1].FuelLevel });
            Assert.Equal("4100", s.Label("txtCoins"));
            // The first extra acc click reaches level 2 for 2000 coins (4100 to 2100). The next
            // level costs more than 2100, so the second click is refused and leaves the level and
            // balance as they were.
            s.Do("click btnUpgradeAcc", "click btnUpgradeAcc");
            Assert.Equal("NOT Enough Coins", s.Label("txtTip"));
            Assert.Equal(2, CarManager.Instance.cars[1].AccLevel);
            Assert.Equal("2100", s.Label("txtCoins"));

            // Car1 is owned, so Set, Shop and Next each open their view from the car screen.
            s.Do("click btnPreCar");
            Assert.Equal("Car1", s.Label("txtCarName"));
            Assert.Contains("[SetView]", s.Do("click btnSet"));
            Assert.Contains("[ShopView]", s.Do("click btnClose", "click btnShop"));
            Assert.Contains("[MapView]", s.Do("click btnBack", "click btnNext"));
            Assert.Empty(s.Errors);
        }
    }

    [Fact]
    public void MapListsLeaguesAndTracksAndPlayLoadsTheTrack()
    {
        using (var s = new Session())
        {
            s.Do("click btnPlay", "click btnClose", "click btnNext");
            // Amateur's 0/30 is ten tracks of three stars each. Urban shows 20 on its unlock
            // button, which matches the 20 stars after which the race tests find UrbanLocked
            // false.
            Assert.Equal("0/30", s.Label("txtstarAmateur"));
            Assert.Equal("20", s.Label("txtUnLockedUrban"));
            Assert.Contains("(btnUrban)  btnUnLockedUrban", s.Screen);

            s.Do("click btnAmateur");
            // Ten rows are cloned for the league; the first is unlocked and the second locked.
            Assert.Equal(10, Regex(s.Screen, "MapRow\\(Clone\\)"));
            Assert.Contains("MapRow(Clone)[imgLock off]  MapRow(Clone)[imgLock on]", s.Screen);
            // A locked row still shows its description, but btnPlay stays in parentheses, which
            // the screen text uses for a button that cannot be played here, as opposed to the
            // plain form checked below.
            s.Do("click MapRow(Clone) 2");
            Assert.Equal("Beat the clock", s.Label("txtMapDes"));
            Assert.Contains("(btnPlay)", s.Screen);

            // Unlocking row 3 is not enough on its own. Its Class C limit is checked against the
            // current car, so Car1 may play it and cars[2] may not.
            MapManager.Instance.mapList[3].Locked = false;
            s.Do("click MapRow(Clone) 3");
            Assert.Equal("Class C car", s.Label("txtLimitCar"));
            Assert.Contains("  btnPlay", s.Screen);
            CarManager.Instance.currentCar = CarManager.Instance.cars[2];
            Assert.Contains("(btnPlay)", s.Do("click MapRow(Clone) 3"));

            // Car1 is restored so that the later Play on row 0 uses it. Back from the map keeps
            // the star label, and a second Back returns to CarsView.
            CarManager.Instance.currentCar = CarManager.Instance.cars[0];
            s.Do("click btnBack");
            Assert.Equal("0/30", s.Label("txtstarAmateur"));
            Assert.Contains("[CarsView]", s.Do("click btnBack"));

            // Play sets GAMEPLAY, shows one ad and hides the banner at once. The loading label
            // only appears after 0.2 seconds; the scene is still Garage at 0.9 seconds and has
            // switched to scene 0 by 1.0 second.
            s.Do("click btnNext", "click btnAmateur", "click MapRow(Clone) 0", "click btnPlay");
            Assert.Equal(GameStateRALMEVEL.GAMEPLAY, GameR.gameState);
            Assert.Equal(1, Count(s, "ShowFullAds"));
            Assert.Equal(1, Count(s, "HideBanner"));
            Assert.Null(s.Label("txtLoading"));
            s.Do("wait 0.2");
            Assert.Equal("Loading...", s.Label("txtLoading"));
            Assert.Contains("scene Garage", s.Do("wait 0.7"));
            Assert.Contains("scene 0", s.Do("wait 0.1"));
            Assert.Empty(s.Errors);
        }
    }

    /// <summary>
    /// Counts the non-overlapping matches of the pattern; used here to count the row clones in the
    /// screen text.
    /// </summary>
    static int Regex(string text, string pattern)
    {
        return System.Text.RegularExpressions.Regex.Matches(text, pattern).Count;
    }

    [Fact]
    public void FreeCoinsFromTheMapAndTheShopCreditTheReward()
    {
        using (var s = new Session())
        {
            // Free coins on the map add 500 (1000 to 1500). The shop shows the same balance, and
            // its own free button adds another 500.
            s.Do("click btnPlay", "click btnClose", "click btnNext", "click btnGetFree");
            Assert.Equal(1500, PlayerManager.Instance.player.Coins);
            s.Do("click btnGetFreeCoins");
            Assert.Equal("1500", s.Label("txtPlayerCoins"));
            s.Do("click btnFreeCoins");
            Assert.Equal(2000, PlayerManager.Instance.player.Coins);
        }
    }

    [Fact]
    public void ShopSellsTicketsForCoinsAndCreditsOnlyPaidValidStorePurchases()
    {
        using (var s = new Session())
        {
            // btnShop0 turns the 1000 coins into tickets, leaving 0 coins and 6 tickets. btnShop4
            // is then refused, and the ticket count stays at 6.
            s.Do("click btnPlay", "click btnClose", "click btnShop", "click btnShop0");
            Assert.Equal("6", s.Label("txtPlayerTickets"));
            Assert.Equal("0", s.Label("txtPlayerCoins"));
            s.Do("click btnShop4");
            Assert.Equal("NOT Enough Coins", s.Label("txtTip"));
            Assert.Equal("6", s.Label("txtPlayerTickets"));

            // Store purchases go through UnityPurchasing. While it does not pay, btnShop1 fails
            // with PaymentDeclined and credits nothing. Once storePays is set, btnShop2 credits
            // 105000, and the cars view's coin label shows the same figure.
            s.Do("click btnShop1");
            Assert.Equal("purchase failed of reason : PaymentDeclined", s.Label("txtTip"));
            Assert.Equal(0, PlayerManager.Instance.player.Coins);

            UnityPurchasing.storePays = true;
            s.Do("click btnShop2");
            Assert.Equal("Get 105000 Coins", s.Label("txtTip"));
            Assert.Equal("105000", s.Label("txtPlayerCoins"));
            Assert.Equal("105000", ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ViewComponent.txtCoins.text);

            // A product whose receipt holds only the product id is passed straight to
            // ProcessPurchase. The receipt check rejects it and the balance stays at 105000. The
            // show command prints the screen after this call, which is made outside the command
            // list, so the tip can be read.
            var forged = new Product(new ProductDefinition("50000.coins", ProductType.Consumable), true) { receipt = "{\"ProductID\":\"50000.coins\"}" };
            StoreClass.storeClass.ProcessPurchase(new PurchaseEventArgs(forged));
            s.Do("show");
            Assert.Equal("Invalid receipt, not unlocking content", s.Label("txtTip"));
            Assert.Equal(105000, PlayerManager.Instance.player.Coins);

            Assert.Contains("[CarsView]", s.Do("click btnBack"));
        }
    }

    [Fact]
    public void SettingsToggleAndKeepSoundBlurCameraControlAndVolumes()
    {
        using (var s = new Session())
        {
            // The looping AudioSource under SoundManager is the music track, and it is already
            // playing from start-up.
            var music = SoundManager.Instance.GetComponentsInChildren<AudioSource>().First(a => a.loop);
            Assert.True(music.isPlaying);
            s.Do("click btnPlay", "click btnClose", "click btnSet");
            Assert.Contains("btnSound[imgSound on]  btnBlur[imgBlur on]", s.Screen);
            // Sound and blur toggle at once and are kept. The Mute pref is written, and the music
            // is muted rather than stopped.
            s.Do("click btnSound", "click btnBlur");
            Assert.Contains("btnSound[imgSound off]  btnBlur[imgBlur off]", s.Screen);
            Assert.True(PlayerPrefs.GetBool("Mute", false));
            Assert.True(music.mute);
            Assert.False(SetManager.Instance.Blur);
            // Camera, control and both volumes are in PlayerPrefs or SetManager by the time the
            // view closes.
            s.Do("dropdown dropCamera 2", "dropdown dropControl 1", "slider musicSlider 0.3", "slider soundSlider 0.6", "click btnClose");
            Assert.False(s.Shows("SetView"));
            Assert.Equal(2, PlayerPrefs.GetInt(Set.STR_CAMERA, 0));
            Assert.Equal(1, PlayerPrefs.GetInt(Set.STR_CONTROL, 0));
            Assert.Equal(0.3f, PlayerPrefs.GetFloat(Set.STR_MUSIC_VOLUME, 1f));
            Assert.Equal(0.6f, SetManager.Instance.SoundVolume);
            // Reopening shows the saved dropdown and slider values. Turning sound back on unmutes
            // the music, which kept playing while muted.
            s.Do("click btnSet", "click btnSound");
            Assert.True(music.isPlaying && !music.mute);
            Assert.Contains("dropCamera=2  dropControl=1  musicSlider=0.30  soundSlider=0.60", s.Screen);
        }
    }

    [Fact]
    public void SavedDataComesBackOnTheNextStart()
    {
        using (var s = new Session())
        {
            // The brake upgrade costs Car1 500 coins (1000 to 500). Map, ticket and car state is
            // then changed directly, and the restart below must read all of it back.
            s.Do("click btnPlay", "click btnClose", "click btnSet", "click btnBlur", "slider musicSlider 0.5", "click btnClose", "click btnUpgradeBrake");
            MapManager.Instance.mapList[0].StarNum = 3;
            MapManager.Instance.mapList[0].SetBestTime(1, 2, 0.5f);
            MapManager.Instance.mapList[1].Locked = false;
            PlayerManager.Instance.AddTickets(2);
            CarManager.Instance.cars[4].Locked = false;

            // Host.Start starts the game again in the same process, so every value checked
            // afterwards has to come back from saved data.
            s.Screen = Host.Start();
            Assert.Equal(500, PlayerManager.Instance.player.Coins);
            Assert.Equal(7, PlayerManager.Instance.player.Tickets);
            Assert.Equal(1, CarManager.Instance.cars[0].BrakeLevel);
            Assert.False(CarManager.Instance.cars[4].Locked);
            // The car at index 3 was never unlocked and must still be locked, so only the saved
            // unlocks come back.
            Assert.True(CarManager.Instance.cars[3].Locked);
            var map = MapManager.Instance.mapList[0];
            // The best time 1:02 with fraction 0.5, set through SetBestTime, returns as separate
            // minute, second and fraction fields.
            Assert.Equal(new[] { 3, 1, 2 }, new[] { map.StarNum, map.BestMinute, map.BestSecond });
            Assert.Equal(0.5f, map.BestMillisecond);
            Assert.False(MapManager.Instance.mapList[1].Locked);
            Assert.False(SetManager.Instance.Blur);
            Assert.Equal(0.5f, SetManager.Instance.MusicVolume);
        }
    }

    [Fact]
    public void ThePackageCheckRefusesAndQuits()
    {
        using (var s = new Session())
        {
            // The Check scene logs both unset-setting errors and quits.
            s.Do("load Check");
            Assert.Contains("Error Package Name Not Set", s.Log);
            Assert.Contains("Error GameInterface Not Set", s.Log);
            Assert.True(Host.Quit);
        }
    }

    [Fact]
    public void LoadingTheGarageAgainKeepsThePersistentObjectAndTheShowcaseTurns()
    {
        using (var s = new Session())
        {
            var first = LoadLevelUnDestroyRALMEVEL.Instance;
            var context = GameContext.gameContext;
            // Loading the Garage again must keep the first persistent instance and context, leave
            // exactly one GameContext and one StoreClass, and land on the menu.
            s.Do("load Garage");
            Assert.Same(first, LoadLevelUnDestroyRALMEVEL.Instance);
            Assert.Same(context, GameContext.gameContext);
            Assert.Single(Object.FindObjectsOfType<GameContext>());
            Assert.Single(Object.FindObjectsOfType<StoreClass>());
            Assert.True(s.Shows("MenuView"));
            // The car showcase turns 30 degrees per second: one second of waiting adds 30 to its y
            // angle, checked to one decimal place.
            var showcase = Object.FindObjectsOfType<CarContainerRotate>().Single().transform;
            float y = showcase.localEulerAngles.y;
            s.Do("wait 1");
            Assert.Equal(y + 30f, showcase.localEulerAngles.y, 1);
            Assert.Empty(s.Errors);
        }
    }
}
