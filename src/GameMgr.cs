/*
 * Runs one race for the player. LoadMaps resets the per-race counters and gathers the AI cars,
 * plus the player's own AI controller, into cars. InitPlayer copies the current car's stats onto
 * the player controller, and GameStart switches the controllers on. While start is true,
 * GameUpdate drives the per-frame NOS fuel, airtime, safe-driving and race-clock logic, and
 * CalcuCarsRank refreshes the rank and lap labels and ends the race once the lap target is
 * reached. GameOver scores stars and coins, saves the best time and hands the player car to AI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameMgr
{
    public GameState GameState { get; set; }
    public static GameMgr Instance;
    /// <summary>
    /// This is not a MonoBehaviour. The constructor stores itself in the static Instance, so the
    /// most recently constructed GameMgr is the one every caller reaches.
    /// </summary>
    public GameMgr()
    {
        Instance = this;
    }

    public static AdGetType gt;
    public bool menuBack = true;
    public bool start = false;
    /// <summary>
    /// The player's driving controller. InitPlayer overwrites its speed, brake and torque from the
    /// current car, and UseFull raises them.
    /// </summary>
    public RCC_CarControllerV3 playerCarControll;
    /// <summary>
    /// The player's AI controller. LoadMaps adds it to cars so it is ranked with the opponents, and
    /// its rank and lap feed the HUD, the stars and the race end.
    /// </summary>
    public RCC_AICarController playerAICarControll;
    public bool useFull = false;
    /// <summary>
    /// NOS fuel. The gauge fill is fullTime / 30, so 30 shows as a full bar, and UseFull refuses to
    /// start below 2.
    /// </summary>
    public float fullTime;
    /// <summary>
    /// Boost level 0, 1 or 2, set by UseFull. It multiplies fuel drain and camera shake, and 0
    /// means no boost is active.
    /// </summary>
    public float decliningrate = 0f;
    /// <summary>
    /// The player's base max engine RPM, saved by InitPlayer so the boost increase can be undone
    /// when fuel runs out.
    /// </summary>
    public float maxEngineRPM;
    public float cameraMaxFov;
    public bool over = false;
    float timer = 1;
    int star;
    float flyTime;
    float flyAllTime;
    float safeTime;
    float safeAllTime;
    /// <summary>
    /// Seconds counted on every started frame since LoadMaps. Safe-driving time accrues only after
    /// it passes 30.
    /// </summary>
    public float safeTimer;

    float useFullTime;
    float useFullAllTime;
    string secondsFormat = "0.0";

    float passTime;

    int minute;
    int second;
    /// <summary>
    /// Holds the fractional part of the current second (0 up to just under 1), not milliseconds. It
    /// is shown multiplied by 100 as hundredths.
    /// </summary>
    float millisecond;
    public Transform PlayCarHead;
    public Transform currentWayTrans;
    public int currentPlayerPoint;
    public RCC_AIWaypointsContainer points;
    public List<RCC_AICarController> cars;
    bool mapFirst;
    public bool isShowSign = false;
    private RadialBlurEffect2 rbe;
    float shakeFade = 0;
    /// <summary>
    /// The last rank and lap written to the HUD, so the labels are rewritten only when the values
    /// change.
    /// </summary>
    int rankTemp;
    int lapTemp;
    Vector3 shakeAngles = Vector3.zero;
    string separator = ":";
    /// <summary>
    /// Whole seconds since the last elimination in WeedOut mode. It resets to 0 each time it
    /// reaches 20.
    /// </summary>
    int weedOutTimer;
    /// <summary>
    /// Reads playerCarControll, playerAICarControll and GamePlay.Instance, so those must be set
    /// before this runs.
    /// </summary>
    public void LoadMaps()
    {
        ResManager.Instance.UnLoadAll();

        cars = new List<RCC_AICarController>();
        star = 0;
        minute = 0;
        second = 0;
        millisecond = 0f;
        lapTemp = 0;
        rankTemp = 0;
        over = false;
        mapFirst = false;
        timer = 1;
        flyTime = 0;
        flyAllTime = 0;
        safeTime = 0;
        safeAllTime = 0f;
        safeTimer = 0;
        useFullTime = 0f;
        useFullAllTime = 0f;
        weedOutTimer = 0;
        passTime = MapManager.Instance.currentMap.PassTime;
        points = GamePlay.Instance.points;
        currentPlayerPoint = 0;
        currentWayTrans = points.waypoints[currentPlayerPoint];
        // A map with an all-zero stored best time has never been finished. mapFirst then makes the
        // best-time labels mirror the running clock.
        if (MapManager.Instance.currentMap.BestSecond == 0 && MapManager.Instance.currentMap.BestMillisecond == 0f && MapManager.Instance.currentMap.BestMinute == 0)
        {
            mapFirst = true;
        }

        PoolManager.Instance.InitAllPool();
        playerCarControll.rigid.isKinematic = false;
        // cars now refers to GamePlay's own aiCars list, so the Add below and the RemoveAt in
        // WeedOut also change that list.
        cars = GamePlay.Instance.aiCars;
        for (int i = 0; i < cars.Count; i++)
        {
            cars[i].maximumSpeed = MapManager.Instance.currentMap.aiMaxSpeed;
            // AI cars stay inert until GameStart enables their controllers again.
            cars[i].carController.enabled = false;
        }
        // The player's AI controller is added so CalculateRank compares the player with the
        // opponents. The car count passed to Show therefore includes the player.
        cars.Add(playerAICarControll);
        playerCarControll.enabled = false;

        ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.Show(MapManager.Instance.currentMap.BestMinute, MapManager.Instance.currentMap.BestSecond, MapManager.Instance.currentMap.BestMillisecond, 1, cars.Count, MapManager.Instance.currentMap.lap);

        if (MapManager.Instance.currentMap.gameMode == GameMode.LimitTime)
        {
            ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ShowLimitTime(passTime);
        }
        else if (MapManager.Instance.currentMap.gameMode == GameMode.WeedOut)
        {
            // WeedOut mode hides the lap counter and shows the elimination countdown in its place.
            ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtLap.gameObject.SetActive(false);
            ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtNexteltminationTime.transform.parent.gameObject.SetActive(true);
        }

        // rbe is looked up only here, so UseFull and PlayerUseFull depend on LoadMaps having run
        // first.
        rbe = RCC_Camera.Instance.cam.GetComponent<RadialBlurEffect2>();
    }


    /// <summary>
    /// Copies the selected car's upgraded fuel, max speed, brake and acceleration onto the player
    /// controller, and clears the boost state and the start flag.
    /// </summary>
    public void InitPlayer()
    {
        menuBack = false;
        start = false;
        useFull = false;
        decliningrate = 0f;
        fullTime = CarManager.Instance.currentCar.CurrentFuel;
        playerCarControll.maxspeed = CarManager.Instance.currentCar.CurrentMaxSpeed;
        playerCarControll.brakeTorque = CarManager.Instance.currentCar.CurrentBrake;
        playerCarControll.engineTorque = CarManager.Instance.currentCar.CurrentAcc;
        maxEngineRPM = playerCarControll.maxEngineRPM;
        PlayCarHead = playerCarControll.carHead;
        ViewPresenterMono<PauseViewPresenter, PauseView>.Instance.SetController();
        ViewPresenterMono<PauseViewPresenter, PauseView>.Instance.SetCamera();

        // Freezes the player car as kinematic. LoadMaps and ContinueGame set it back to
        // non-kinematic.
        playerCarControll.rigid.isKinematic = true;
        InputSystem.inputSystem.carController = playerCarControll;
        RCC_Camera.Instance.playerCar = playerCarControll.transform;
        ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.imgFuel.fillAmount = fullTime / 30f;
        playerCarControll.gasInput = 1f;
    }

    public void GameStart()
    {
        RCC_Camera.Instance.cam.enabled = true;
        // cars includes the player's AI controller, so this loop turns it on along with the rest.
        // The next line then disables just that component, leaving its carController enabled for
        // input.
        for (int i = 0; i < cars.Count; i++)
        {
            cars[i].enabled = true;
            cars[i].carController.enabled = true;
        }
        playerAICarControll.enabled = false;
    }

    public void GameUpdate()
    {
        // Nothing runs until start is set, and InitPlayer clears it.
        if (!start)
        {
            return;
        }
        // PlayerUseFull also advances the race clock, so the clock ticks only through this path.
        PlayerUseFull();
        PlayerFly();
        PlayerSafeDrive();
    }
    public void GameOver()
    {
        over = true;
        GameManager.GameOver();
        // Stars are computed before coins because CalculateCoins reads star. CalculateStar also
        // runs StarChange, which unlocks content from the new total.
        CalculateStar();
        CalculateCoins();
        MapManager.Instance.currentMap.SetBestTime(minute, second, millisecond);
        // After the finish the player's car keeps driving under AI, with input switched off.
        playerCarControll.AIController = true;
        playerCarControll.GetComponent<RCC_AICarController>().enabled = true;
        ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.HidePanel();
        ViewPresenterMono<GameViewPresenter, GameView>.Instance.HidePanel();
        InputSystem.inputSystem.enabled = false;
    }
    /// <summary>
    /// 切换游戏界面的显示与时间缩放
    /// </summary>
    /// <param name="isPause"></param>
    public void GamePause(bool isPause)
    {
        // true shows both HUD panels and sets the time scale to 1. false hides them and freezes
        // time at 0.
        if (isPause)
        {
            ViewPresenterMono<GameViewPresenter, GameView>.Instance.ShowPanel();
            ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ShowPanel();
            Time.timeScale = 1;
        }
        else
        {
            ViewPresenterMono<GameViewPresenter, GameView>.Instance.HidePanel();
            ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.HidePanel();
            Time.timeScale = 0;
        }
    }

    public void ContinueGame()
    {
        // Reactivates the GamePlay object, clears over and restores physics on the player car.
        GamePlay.Instance.gameObject.SetActive(true);
        over = false;
        playerCarControll.rigid.isKinematic = false;
    }
    //使用nos 更新相关UI
    void PlayerUseFull()
    {
        if (useFull)
        {
            if (fullTime > 0)
            {
                // The camera shake applies only with the rear-left wheel grounded, above speed
                // 100, in TPS view. shakeFade ramps from 0 to 1 over 0.5 s, so the shake fades in.
                if (playerCarControll.RearLeftWheelCollider.isGrounded && playerCarControll.CurrentSpeed > 100f && RCC_Camera.Instance.cameraMode == RCC_Camera.CameraMode.TPS)
                {
                    shakeFade += Time.deltaTime * 2;
                    shakeFade = Mathf.Clamp01(shakeFade);
                    shakeAngles.x = UnityEngine.Random.Range(-0.3f * decliningrate, 0.1f * decliningrate) * shakeFade;
                    RCC_Camera.Instance.cam.transform.localEulerAngles = shakeAngles * playerCarControll.CurrentSpeed / playerCarControll.maxspeed;
                }
                // useFullTime is the current burst shown in the HUD and resets when fuel runs out.
                // useFullAllTime accumulates for CalculateCoins.
                useFullTime += Time.deltaTime;
                useFullAllTime += Time.deltaTime;
                // Drain is 1.5 fuel per second at level 1 and 3 at level 2. A full bar of 30
                // therefore lasts 20 s at level 1 and 10 s at level 2.
                fullTime -= Time.deltaTime * decliningrate * 1.5f;
                ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.imgFuel.fillAmount = fullTime / 30;
                // The FOV eases toward the 75 or 90 set by UseFull. Outside a boost it eases back
                // to 70.
                RCC_Camera.Instance.maximumFOV = Mathf.Lerp(RCC_Camera.Instance.maximumFOV, cameraMaxFov, Time.deltaTime * 5);

                if (!ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFullTime.gameObject.activeSelf)
                {
                    ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFullTime.gameObject.SetActive(true);
                }
                ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFullTime.text = useFullTime.ToString(secondsFormat);
            }
            else
            {
                // Fuel is exhausted. This resets the boost level, restores the base speed, torque
                // and saved RPM, and turns off the flames, blur, timer label and NOS sound.
                shakeFade = 0;
                useFull = false;
                rbe.enabled = false;
                decliningrate = 0f;
                playerCarControll.maxspeed = CarManager.Instance.currentCar.CurrentMaxSpeed;
                playerCarControll.engineTorque = CarManager.Instance.currentCar.CurrentAcc;
                playerCarControll.maxEngineRPM = maxEngineRPM;
                RCC_Camera.Instance.speedf = 150;
                playerCarControll.Flame1.SetActive(false);
                playerCarControll.Flame2.SetActive(false);
                useFullTime = 0;
                ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFullTime.gameObject.SetActive(false);
                playerCarControll.NOSSound.Stop();
            }
        }
        else//非使用nos状态
        {
            RCC_Camera.Instance.maximumFOV = Mathf.Lerp(RCC_Camera.Instance.maximumFOV, 70, Time.deltaTime * 5);
            if (playerCarControll.driftingNow)
            {
                // Drifting refills 2 fuel per second. The limit is checked before adding, so
                // fullTime can end slightly above 30.
                if (fullTime < 30)
                {
                    fullTime += Time.deltaTime * 2;
                    ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.imgFuel.fillAmount = fullTime / 30;
                }
            }
        }
        CalculateAndUpdateTime();
        ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtCurrentSpeed.text = ((int)playerCarControll.CurrentSpeed).ToString();
    }
    //飞行状态 更新相关UI
    void PlayerFly()
    {
        // Airtime counts only with all four wheels off the ground and speed above 60. Otherwise
        // the per-jump counter resets and its label hides, while flyAllTime keeps the total for
        // coins.
        if (!playerCarControll.FrontLeftWheelCollider.isGrounded && !playerCarControll.FrontRightWheelCollider.isGrounded && !playerCarControll.RearLeftWheelCollider.isGrounded && !playerCarControll.RearRightWheelCollider.isGrounded)
        {
            if (playerCarControll.CurrentSpeed > 60)
            {
                flyTime += Time.deltaTime;
                flyAllTime += Time.deltaTime;
                if (!ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFlyTime.gameObject.activeSelf)
                {
                    ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFlyTime.gameObject.SetActive(true);
                }
                ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFlyTime.text = flyTime.ToString(secondsFormat);
            }
            else
            {
                flyTime = 0;
                if (ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFlyTime.gameObject.activeSelf)
                {
                    ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFlyTime.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            flyTime = 0;
            if (ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFlyTime.gameObject.activeSelf)
            {
                ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtFlyTime.gameObject.SetActive(false);
            }
        }
    }

    void PlayerSafeDrive()
    {
        safeTimer += Time.deltaTime;
        // Once safeTimer passes 30 s, every frame above speed 50 adds to both safe-driving totals.
        // Nothing in this method resets safeTime or hides its label.
        if (safeTimer > 30 && playerCarControll.CurrentSpeed > 50)
        {
            safeTime += Time.deltaTime;
            safeAllTime += Time.deltaTime;
            if (!ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtSafeTime.gameObject.activeSelf)
            {
                ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtSafeTime.gameObject.SetActive(true);
            }
            ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtSafeTime.text = safeTime.ToString(secondsFormat);

        }
    }

    public void SetCamera()
    {
        RCC_Camera.Instance.ChangeCamera();
    }
    /// <summary>
    /// 计算所有赛车的距离
    /// </summary>
    public void CalcuCarsDis()
    {
        for (int i = 0; i < cars.Count; i++)
        {
            cars[i].CalculateDis();
        }
    }

    public void CalcuCarsRank()
    {
        // Each car ranks itself against the whole list, and the HUD is then refreshed from the
        // player's rank and lap.
        for (int i = 0; i < cars.Count; i++)
        {
            cars[i].CalculateRank(cars);
        }
        UpdateRankAndLapView();
    }
    /// <summary>
    /// 更新绘制相关UI
    /// </summary>
    private void UpdateRankAndLapView()
    {
        if (rankTemp != playerAICarControll.rank)
        {
            rankTemp = playerAICarControll.rank;
            ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtRank.text = rankTemp.ToString();
        }
        if (lapTemp != playerAICarControll.lap)
        {
            lapTemp = playerAICarControll.lap;
            // lap is zero-based, so lap 0 is displayed as 1.
            ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtLap.text = (lapTemp + 1).ToString();
            // In WeedOut the race does not end by laps; it ends through the WeedOut method.
            if (lapTemp >= MapManager.Instance.currentMap.lap && MapManager.Instance.currentMap.gameMode != GameMode.WeedOut)
            {
                // The nested CalcuCarsRank reaches this method again, but lapTemp already matches
                // lap by then, so it does not trigger a second GameOver.
                CalcuCarsRank();
                GameOver();
            }
        }
        // On the final lap, once the player's next waypoint is the second to last, the fire effect
        // is switched on.
        if (playerAICarControll.lap == MapManager.Instance.currentMap.lap - 1 && playerAICarControll.nextWaypoint == points.waypoints.Count - 2)
        {
            GamePlay.Instance.fire.SetActive(true);
        }
    }

    /// <summary>
    /// 更新时间
    /// </summary>
    private void CalculateAndUpdateTime()
    {

        if (start)
        {
            // Example: millisecond 0.98 plus a 0.03 s frame gives 1.01, which rolls into second +
            // 1 and leaves 0.01. At most one second rolls over per frame.
            millisecond += Time.deltaTime;
            if (millisecond >= 1)
            {
                millisecond--;
                second++;
                weedOutTimer++;
                if (MapManager.Instance.currentMap.gameMode == GameMode.WeedOut)
                {
                    // The countdown shows 20 minus the elapsed seconds. At 20 the worst-ranked car
                    // is eliminated and the count restarts.
                    ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtNexteltminationTime.text = (20 - weedOutTimer).ToString();
                    if (weedOutTimer == 20)
                    {
                        WeedOut();
                        weedOutTimer = 0;
                    }
                }
                if (second >= 60)
                {
                    minute++;
                    second = 0;
                    ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtMinute.text = minute.ToString("00") + separator;
                    if (mapFirst)
                    {
                        ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtBestMinute.text = minute.ToString("00") + separator;
                    }
                }

                ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtSecond.text = second.ToString("00") + separator;
                if (mapFirst)
                {
                    ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtBestSecond.text = second.ToString("00") + separator;
                }
            }
            // Shows hundredths, so 0.374 is displayed as 37.
            ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtMilliSecond.text = (millisecond * 100).ToString("00");
            if (mapFirst)
            {
                ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtBestMilliSecond.text = (millisecond * 100).ToString("00");
            }
        }
    }

    private void CalculateCoins()
    {
        // Coin rates are 100 per star, 5 per airborne second, 5 per NOS second and 10 per
        // safe-driving second. Airtime is truncated after multiplying, while NOS and safe time are
        // truncated before, so 2.9 s gives 14 fly coins but 10 NOS coins.
        OverArgs overArgs = new OverArgs();
        overArgs.minute = minute;
        overArgs.second = second;
        overArgs.millisecond = millisecond;
        overArgs.rank = playerAICarControll.rank;
        overArgs.star = star;
        overArgs.starCoins = star * 100;
        overArgs.flyTime = flyAllTime;
        overArgs.flyCoins = (int)(flyAllTime * 5);
        overArgs.NosTime = useFullAllTime;
        overArgs.NosCoins = (int)useFullAllTime * 5;
        overArgs.safeTime = safeAllTime;
        overArgs.safeCoins = (int)safeAllTime * 10;
        ViewPresenterMono<OverViewPresenter, OverView>.Instance.Show(overArgs);
        // allCoins is computed by OverArgs, and whatever it totals is added to the player's
        // balance.
        PlayerManager.Instance.AddCoins(overArgs.allCoins);
    }

    private void CalculateStar()
    {
        // Any mode without a case leaves star unchanged, at the 0 set by LoadMaps.
        switch (MapManager.Instance.currentMap.gameMode)
        {
            case GameMode.Classics:
                ClassicsAndWeedOutStar();
                break;
            case GameMode.LimitTime:
                LimitTimeStar();
                break;
            case GameMode.OneVsOne://一对一
                OneVsOneAndTestDriveStar();
                break;
            case GameMode.TestDrive://试驾
                OneVsOneAndTestDriveStar();
                break;
            case GameMode.WeedOut://淘汰
                ClassicsAndWeedOutStar();
                break;
        }
        StarChange();
    }
    /// <summary>
    /// 经典或淘汰模式下的星星
    /// </summary>
    private void ClassicsAndWeedOutStar()
    {
        // Ranks 1, 2 and 3 give 3, 2 and 1 stars and overwrite the map's StarNum. Any other rank
        // leaves star at 0 and StarNum as it was.
        switch (playerAICarControll.rank)
        {
            case 1:
                star = 3;
                MapManager.Instance.currentMap.StarNum = 3;
                break;
            case 2:
                star = 2;
                MapManager.Instance.currentMap.StarNum = 2;
                break;
            case 3:
                star = 1;
                MapManager.Instance.currentMap.StarNum = 1;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 1v1 或试驾模式下的星星
    /// </summary>
    private void OneVsOneAndTestDriveStar()
    {
        // A win gives 3 stars. Second place sets both values to 0, replacing any StarNum already
        // stored, and other ranks change nothing.
        switch (playerAICarControll.rank)
        {
            case 1:
                star = 3;
                MapManager.Instance.currentMap.StarNum = 3;
                break;
            case 2:
                star = 0;
                MapManager.Instance.currentMap.StarNum = 0;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 限时模式下的星星
    /// </summary>
    private void LimitTimeStar()
    {
        // Stars depend on the seconds left under passTime. With passTime 90, a finish of 1:05.5
        // leaves 24.5 and gives 3 stars, 15 left gives 2 and 5 left gives 1. Finishing over the
        // limit changes nothing.
        float currentTime = minute * 60 + second + millisecond;
        float overTime = passTime - currentTime;
        if (overTime >= 20)
        {
            star = 3;
            MapManager.Instance.currentMap.StarNum = 3;
        }
        else if (overTime >= 10)
        {
            star = 2;
            MapManager.Instance.currentMap.StarNum = 2;
        }
        else if (overTime >= 0)
        {
            star = 1;
            MapManager.Instance.currentMap.StarNum = 1;
        }
    }

    private void StarChange()
    {
        // Star sums StarNum over every map, so it already includes the result CalculateStar just
        // stored.
        int currentStar = PlayerManager.Instance.Star;
        // The else-if chain checks the highest tier first and unlocks at most one tier group per
        // call.
        if (currentStar >= GameData.unLockedStars[4] && PlayerManager.Instance.player.ClassicLocked)
        {
            PlayerManager.Instance.player.ClassicLocked = false;
        }
        else if (currentStar >= GameData.unLockedStars[3] && PlayerManager.Instance.player.ProfessionalLocked)
        {
            PlayerManager.Instance.player.ProfessionalLocked = false;
        }
        else if (currentStar >= GameData.unLockedStars[2] && PlayerManager.Instance.player.ClubLocked)
        {
            PlayerManager.Instance.player.ClubLocked = false;
        }
        else if (currentStar >= GameData.unLockedStars[1] && PlayerManager.Instance.player.UrbanLocked)
        {
            PlayerManager.Instance.player.UrbanLocked = false;
        }
        // Every map whose star requirement is met by the total is unlocked.
        for (int i = 0; i < MapManager.Instance.mapList.Count; i++)
        {
            if (currentStar >= MapManager.Instance.mapList[i].StarLocked && MapManager.Instance.mapList[i].Locked)
            {
                MapManager.Instance.mapList[i].Locked = false;
            }
        }
    }
    /// <summary>
    /// 淘汰模式下,淘汰当前名次最差的一辆车
    /// </summary>
    public void WeedOut()
    {
        // Finds the car with the largest rank number, meaning the worst place. On a tie the
        // earlier index is kept.
        int index = 0;
        for (int i = 0; i < cars.Count; i++)
        {
            if (cars[i].rank > cars[index].rank)
            {
                index = i;
            }
        }
        // Eliminating the player ends the race. Otherwise the car is destroyed and removed from
        // cars, which is GamePlay's aiCars list, and the race ends when one car remains.
        if (cars[index] != playerAICarControll)
        {
            GameObject.Destroy(cars[index].gameObject);
            cars.RemoveAt(index);
            ViewPresenterMono<GameInfoViewPresenter, GameInfoView>.Instance.ViewComponent.txtCarsNum.text = "/" + cars.Count;
            if (cars.Count == 1)
            {
                GameOver();
            }
        }
        else
        {
            GameOver();
        }
    }
    /// <summary>
    /// 使用全程加速状态
    /// </summary>
    public void UseFull()
    {
        // Needs at least 2 fuel. Each call restarts the NOS sound. The first two calls each raise
        // the boost level and add 20 max speed, 1000 RPM and 3000 torque, and further calls at
        // level 2 change no stats.
        if (fullTime < 2)
        {
            return;
        }
        useFull = true;
        // Radial blur turns on only when the blur setting is enabled.
        if (SetManager.Instance.Blur)
        {
            rbe.enabled = true;
        }
        playerCarControll.NOSSound.volume = SetManager.Instance.SoundVolume;
        playerCarControll.NOSSound.Play();
        if (decliningrate == 0)
        {
            decliningrate++;
            playerCarControll.maxspeed += 20;
            playerCarControll.maxEngineRPM += 1000f;
            playerCarControll.engineTorque += 3000f;
            playerCarControll.Flame2.SetActive(true);
            cameraMaxFov = 75;
            RCC_Camera.Instance.speedf = 100;
            SoundManager.Instance.PlayAudio("Nos1");
        }
        else if (decliningrate == 1)
        {
            decliningrate++;
            playerCarControll.maxspeed += 20;
            playerCarControll.maxEngineRPM += 1000f;
            playerCarControll.engineTorque += 3000f;
            playerCarControll.Flame1.SetActive(true);
            cameraMaxFov = 90;
            SoundManager.Instance.PlayAudio("Nos2");
        }
    }
    //获得相应 金币
    public void GetDia(string str)
    {
        // Matches a purchase id string to a coin grant, shows a tip and refreshes the coin
        // displays in the cars and shop views. An unknown id does nothing.
        switch (str)
        {
            case "50000.coins":
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Get 50000 Coins");
                PlayerManager.Instance.AddCoins(50000);
                ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateCoin();
                ViewPresenterMono<ShopViewPresenter, ShopView>.Instance.UpdateCoinsTickets();
                break;
            case "105000.coins":
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Get 105000 Coins");
                PlayerManager.Instance.AddCoins(105000);
                ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateCoin();
                ViewPresenterMono<ShopViewPresenter, ShopView>.Instance.UpdateCoinsTickets();
                break;
            case "170000.coins":
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Get 170000 Coins");
                PlayerManager.Instance.AddCoins(170000);
                ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateCoin();
                ViewPresenterMono<ShopViewPresenter, ShopView>.Instance.UpdateCoinsTickets();
                break;
            case "300000.coins":
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Get 300000 Coins");
                PlayerManager.Instance.AddCoins(300000);
                ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateCoin();
                ViewPresenterMono<ShopViewPresenter, ShopView>.Instance.UpdateCoinsTickets();
                break;
            case "475000.coins":
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Get 475000 Coins");
                PlayerManager.Instance.AddCoins(475000);
                ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateCoin();
                ViewPresenterMono<ShopViewPresenter, ShopView>.Instance.UpdateCoinsTickets();
                break;
            case "1000000.coins":
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Get 1000000 Coins");
                PlayerManager.Instance.AddCoins(1000000);
                ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateCoin();
                ViewPresenterMono<ShopViewPresenter, ShopView>.Instance.UpdateCoinsTickets();
                break;
            case "1750000.coins":
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Get 1750000 Coins");
                PlayerManager.Instance.AddCoins(1750000);
                ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateCoin();
                ViewPresenterMono<ShopViewPresenter, ShopView>.Instance.UpdateCoinsTickets();
                break;
            case "3600000.coins":
                ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Get 3600000 Coins");
                PlayerManager.Instance.AddCoins(3600000);
                ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.UpdateCoin();
                ViewPresenterMono<ShopViewPresenter, ShopView>.Instance.UpdateCoinsTickets();
                break;
        }
    }

}
