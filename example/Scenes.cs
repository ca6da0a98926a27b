/*
 * Builds in code the object trees of five scenes and registers one builder per scene name with
 * Engine, so loading a scene runs its builder. Small helpers create named GameObjects under a
 * parent and add components, labels, buttons and images. Every screen panel is a parentless root
 * with a CanvasGroup, and Host's visibility and usability checks walk up to that group. The Garage
 * builder also builds the six car prefabs and the map-row prefab, while the race builder lays out
 * the track, camera, minimap and race panels. Object names matter, because the views look their
 * children up by name and Host finds buttons by name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the editor's scene files would hold: the objects, components, named children and inspector
/// values of the Garage, the three race scenes and the package-check scene. No art: sprites and
/// clips are blank placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Car builds one prefab per entry, in this order. CarManager gives car i the prefab at index
    /// i, so this order fixes the car ids and which row of GameData each car reads.
    /// </summary>
    public static readonly string[] CarNames = { "Car1", "Car2", "Car3", "Car4", "Car5", "Car6" };

    public static void Register()
    {
        // The three race scene names are the strings "0", "1" and "2", which are the values of
        // GameData.sceneID. All three run the same Race builder, so they are built alike.
        Engine.RegisterScene("Garage", Garage);
        Engine.RegisterScene("0", Race);
        Engine.RegisterScene("1", Race);
        Engine.RegisterScene("2", Race);
        // The package-check scene holds a single object carrying RALMEVELCheck and nothing else.
        Engine.RegisterScene("Check", () => new GameObject("Check").AddComponent<RALMEVELCheck>());
    }

    static GameObject Node(string name, Transform parent, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            // worldPositionStays is false, so the child keeps its local position, rotation and
            // scale instead of being shifted to preserve its world pose.
            go.transform.SetParent(parent, false);
        }
        // The node is deactivated after parenting. An inactive node hides its whole subtree from
        // Host, because Host's Visible test requires activeInHierarchy.
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, Transform parent, bool active = true) where T : Component
    {
        // The component is added whether or not the node is active.
        return Node(name, parent, active).AddComponent<T>();
    }

    static Text Label(string name, Transform parent, string text = "", bool active = true)
    {
        // Text defaults to empty, and Host.Screen prints no label with empty text, so such a label
        // appears only once a view fills it.
        var label = Add<Text>(name, parent, active);
        label.text = text;
        return label;
    }

    /// <summary>
    /// Each named button also gets an Image on the same object. Only the last button created is
    /// returned, so a one-name call yields a parent for nested children; with no names the result
    /// is null.
    /// </summary>
    static Button Buttons(Transform parent, params string[] names)
    {
        Button last = null;
        foreach (var name in names)
        {
            last = Add<Button>(name, parent);
            last.gameObject.AddComponent<Image>();
        }
        return last;
    }

    static Image Img(string name, Transform parent, bool active = true)
    {
        return Add<Image>(name, parent, active);
    }

    static T View<T>(string name) where T : Component
    {
        // Panels are parentless roots. The CanvasGroup on each is checked by Host.Visible (alpha
        // above zero) and by Host.Usable (interactable), so hiding or disabling a panel works
        // through this group.
        var view = Node(name, null).AddComponent<T>();
        view.gameObject.AddComponent<CanvasGroup>();
        return view;
    }

    static Sprite[] Sprites(string prefix, int count)
    {
        var sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
        {
            // The path is the prefix plus the index, so Sprites("Map", 3) asks for Map0, Map1 and
            // Map2, one slot per index.
            sprites[i] = Resources.Load<Sprite>(prefix + i);
        }
        return sprites;
    }

    static void Garage()
    {
        // This is the persistent root: the load-level component, the GameContext holding the
        // prefabs, and the sound, UI, store, analytics and pause components all share this one
        // object.
        var root = Node("GameRoot", null);
        root.AddComponent<LoadLevelUnDestroyRALMEVEL>();
        // Array.ConvertAll calls Car once per name, so the prefabs array follows CarNames order.
        root.AddComponent<GameContext>().prefabs = Array.ConvertAll(CarNames, Car);
        root.AddComponent<SoundManager>();
        root.AddComponent<UIAnimation>();
        root.AddComponent<StoreClass>();
        // The analytics component is given the GoogleAnalyticsV4 added to the same root.
        root.AddComponent<Analitycs>().googleAnalyticsV4 = root.AddComponent<GoogleAnalyticsV4>();
        root.AddComponent<ApplicationPause>();

        var showcase = Node("CarContainer", null);
        // This is the rotating car showcase, which MapScreen receives as the map view's car
        // container.
        showcase.AddComponent<CarContainerRotate>().speed = 30f;

        var menu = View<MenuView>("MenuView");
        Buttons(menu.transform, "btnPlay", "btnMore", "btnExit", "btnGame1");
        menu.txt = Label("txtPlay", menu.transform, "PLAY");

        var cars = View<CarsView>("CarsView");
        // These names must equal the string keys CarsView reads from TextDict, and the button
        // names below must equal its constants, or its lookups and HandButton cases miss.
        foreach (var name in new[] { "txtCoins", "txtCarName", "txtPrice", "txtSpeedLevel", "txtSpeedCoins", "txtBrakeLevel",
            "txtBrakeCoins", "txtFuelLevel", "txtFuelCoins", "txtAccLevel", "txtAccCoins" })
        {
            Label(name, cars.transform);
        }
        Img("imgLocked", cars.transform);
        Buttons(cars.transform, "btnPreCar", "btnNextCar", "btnBuy", "btnUpgradeSpeed", "btnUpgradeBrake", "btnUpgradeFuel",
            "btnUpgradeAcc", "btnNext", "btnShop", "btnSet");

        MapScreen(showcase);

        var shop = View<ShopView>("ShopView");
        Label("txtPlayerCoins", shop.transform);
        Label("txtPlayerTickets", shop.transform);
        Label("txtPlayerStars", shop.transform);
        for (int i = 0; i < 10; i++)
        {
            Buttons(shop.transform, "btnShop" + i);
        }
        Buttons(shop.transform, "btnBack", "btnFreeCoins");

        var set = View<SetView>("SetView");
        // Each toggle icon is a direct child Image whose name starts with img, and Host.Describe
        // reports it as on or off beside its button.
        Img("imgSound", Buttons(set.transform, "btnSound").transform);
        Img("imgBlur", Buttons(set.transform, "btnBlur").transform);
        Buttons(set.transform, "btnClose");
        // The dropdowns and sliders are stored on the view's fields rather than found by name.
        set.dropCamera = Add<Dropdown>("dropCamera", set.transform);
        set.dropControl = Add<Dropdown>("dropControl", set.transform);
        set.musicSlider = Add<Slider>("musicSlider", set.transform);
        set.soundSlider = Add<Slider>("soundSlider", set.transform);

        var popularize = View<PopularizeView>("PopularizeView");
        Buttons(popularize.transform, "btnGame3", "btnClose");

        var share = View<ShareView>("ShareView");
        Buttons(share.transform, "btnYes", "btnNo", "btnClose", "btnGame1", "btnGame2");

        var tip = View<TipView>("TipView");
        // The tip box's RectTransform becomes the view's ui, and the tip text is created inside
        // it.
        tip.ui = Img("imgTipBox", tip.transform).rectTransform;
        Label("txtTip", tip.ui);
    }

    static void MapScreen(GameObject showcase)
    {
        var map = View<MapView>("MapView");
        var t = map.transform;
        map.carContatiner = showcase;
        // There are three scene names and three Map sprites, one for each race scene id 0 to 2.
        map.sceneName = new[] { "Coast", "Desert", "City" };
        map.sceneSprite = Sprites("Map", 3);
        // Indexes 0 to 3 are classes C to S, as in GameData.CarLevel. Index 4, Any car, is the
        // value GameData.limitcar uses for unrestricted maps.
        map.cardes = new[] { "Class C car", "Class B car", "Class A car", "Class S car", "Any car" };
        // Mode names and the descriptions below follow GameMode order, from Classics 0 to OneVsOne
        // 4, matching the GameData.gamemode values.
        map.modename = new[] { "Classic", "Weed Out", "Limit Time", "Test Drive", "One vs One" };
        map.modedes = new[]
        {
            "Finish in the top three to earn stars",
            "Every 20 seconds the last car is out",
            "Beat the clock",
            "Win in the car class the track asks for",
            "Beat one rival"
        };
        Label("txtPlayerCoins", t);
        Label("txtPlayerTickets", t);
        Label("txtPlayerStars", t);
        Buttons(t, "btnBack", "btnGetFree", "btnGetFreeTicket", "btnGetFreeCoins");

        var levels = Img("imgSelectGameLevel", t).transform;
        // There are five leagues, one per tier from 0 Amateur to 4 Classic, as GameData's tier
        // tables count them.
        foreach (var league in new[] { "Amateur", "Urban", "Club", "Professional", "Classic" })
        {
            // The lock overlay lies on top of the league button and takes its clicks while shown.
            var button = Buttons(levels, "btn" + league).transform;
            // The star label is a Text, not a Button, so Host.Usable does not count it as covering
            // the league button.
            Label("txtstar" + league, button);
            // Only Professional uses a shortened name, giving btnUnLockedProfe and
            // txtUnLockedProfe; the others use the full league name.
            string overlay = league == "Professional" ? "Profe" : league;
            Label("txtUnLocked" + overlay, Buttons(button, "btnUnLocked" + overlay).transform);
        }

        // The track panel starts inactive, so only the league choice shows when the map screen is
        // first built.
        var tracks = Img("imgSelectGameMap", t, false).transform;
        map.mapContainer = Node("mapContainer", tracks).GetComponent<RectTransform>();
        Img("imgMap", tracks);
        Label("txtBestTime", tracks);
        Label("txtLimitCar", tracks);
        Label("txtMapDes", tracks);
        Buttons(tracks, "btnPlay");
        Img("imgBtnPlayFromPos", tracks).transform.localPosition = new Vector3(0, -400, 0);

        // The loading overlay starts inactive and holds a Loading... text.
        map.Load = Node("Load", t, false);
        Label("txtLoading", map.Load.transform, "Loading...");

        // The map row is a prefab rather than a scene object. It gets an Image and a Button so a
        // row can be clicked, and its text, star and lock children are wired to MapSelelct's
        // fields.
        var row = Engine.Prefab("MapRow");
        row.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 80);
        row.AddComponent<Image>();
        row.AddComponent<Button>();
        var select = row.AddComponent<MapSelelct>();
        select.txtSceneName = Label("txtSceneName", row.transform);
        select.txtModeName = Label("txtModeName", row.transform);
        select.stars = new[] { Img("star0", row.transform), Img("star1", row.transform), Img("star2", row.transform) };
        select.imgLock = Img("imgLock", row.transform).gameObject;
        // The locked-star text sits inside the lock image, so it shows and hides with that image.
        select.txtLockedStar = Label("txtLockedStar", select.imgLock.transform);
        map.selectMap = row;
    }

    /// <summary>A car prefab: body, car controller, AI driver, minimap marker, nitro flames, sounds and wheels.</summary>
    static GameObject Car(string name)
    {
        var car = Engine.Prefab(name);
        car.AddComponent<Rigidbody>();
        var controller = car.AddComponent<RCC_CarControllerV3>();
        // The AI driver is added disabled, so RCC_CarControllerV3 is the only enabled controller
        // on the prefab.
        car.AddComponent<RCC_AICarController>().enabled = false;
        car.AddComponent<MapMarker>();
        controller.carHead = Node("Head", car.transform).transform;
        // Both nitro flames start inactive.
        controller.Flame1 = Node("Flame1", car.transform, false);
        controller.Flame2 = Node("Flame2", car.transform, false);
        controller.NOSSound = Add<AudioSource>("NOSSound", car.transform);
        controller.NOSSound.clip = Resources.Load<AudioClip>("Nos");
        controller.engineSoundOn = Add<AudioSource>("EngineSound", car.transform);
        controller.engineSoundOn.clip = Resources.Load<AudioClip>("Engine");
        // Only the engine sound loops; the nitro sound keeps AudioSource's default and plays once.
        controller.engineSoundOn.loop = true;
        controller.FrontLeftWheelCollider = Add<RCC_WheelCollider>("WheelFL", car.transform);
        controller.FrontRightWheelCollider = Add<RCC_WheelCollider>("WheelFR", car.transform);
        controller.RearLeftWheelCollider = Add<RCC_WheelCollider>("WheelRL", car.transform);
        controller.RearRightWheelCollider = Add<RCC_WheelCollider>("WheelRR", car.transform);
        return car;
    }

    /// <summary>A race scene: a 700 m loop of four waypoints, the camera, the input, the minimap and the race panels.</summary>
    static void Race()
    {
        var track = Node("Waypoints", null).AddComponent<RCC_AIWaypointsContainer>();
        // The corners form a 150 by 200 rectangle, walked in order and back to the first corner:
        // 200 + 150 + 200 + 150 = 700 m.
        var corners = new[] { new Vector3(0, 0, 0), new Vector3(0, 0, 200), new Vector3(150, 0, 200), new Vector3(150, 0, 0) };
        for (int i = 0; i < corners.Length; i++)
        {
            var point = Node("WP" + i, track.transform).transform;
            point.position = corners[i];
            track.waypoints.Add(point);
        }

        var play = Node("GamePlay", null).AddComponent<GamePlay>();
        play.points = track;
        play.fire = Node("Fire", play.transform, false);

        var rig = Node("RCC_Camera", null).AddComponent<RCC_Camera>();
        rig.cam = Add<Camera>("Camera", rig.transform);
        rig.cam.gameObject.AddComponent<RadialBlurEffect2>().enabled = false;

        Node("InputSystem", null).AddComponent<InputSystem>();

        var mini = Node("MiniMap", null);
        var miniMap = mini.AddComponent<MiniMap>();
        miniMap.map = mini.AddComponent<Image>();
        miniMap.Centre = Node("MapCentre", null).transform;
        // (75, 0, 100) is the middle of the track rectangle: half of 150 across and half of 200
        // along.
        miniMap.Centre.position = new Vector3(75, 0, 100);
        miniMap.maps = Sprites("MiniMap", 3);
        // There is one fs entry for each of the three minimap sprites.
        miniMap.fs = new[] { 0.3f, 0.3f, 0.3f };

        var info = View<GameInfoView>("GameInfoView");
        var i2 = info.transform;
        Img("imgFuel", i2);
        Label("txtCurrentSpeed", i2, "0");
        Label("txtRank", i2, "1");
        Label("txtCarsNum", i2);
        Label("txtLap", i2);
        Label("txtLapNum", i2);
        // The elimination countdown starts at 20 inside an inactive image, matching the Weed Out
        // text of every 20 seconds.
        Label("txtNexteltminationTime", Node("imgNextElimination", i2, false).transform, "20");
        // The timer labels start at 00:, 00: and 00, so they print before the race sets them. The
        // best-time labels start empty and print nothing until filled.
        Label("txtMinute", i2, "00:");
        Label("txtSecond", i2, "00:");
        Label("txtMilliSecond", i2, "00");
        Label("txtBestMinute", i2);
        Label("txtBestSecond", i2);
        Label("txtBestMilliSecond", i2);
        foreach (var name in new[] { "txtFlyTime", "txtSafeTime", "txtFullTime", "txtThreeStar", "txtTwoStar", "txtOneStar" })
        {
            // These six labels start inactive as well as empty.
            Label(name, i2, "", false);
        }

        var game = View<GameView>("GameView");
        Buttons(game.transform, "btnPause", "btnFull");

        var pause = View<PauseView>("PauseView");
        var panel = Img("imgPause", pause.transform).transform;
        Buttons(panel, "btnResume", "btnMenu", "btnShowSet", "btnRestart", "btnTG", "btnLevel", "btnRank");
        // The settings panel starts inactive and repeats the Garage settings control names, but
        // closes with btnCloseSet.
        var settings = Img("imgSet", pause.transform, false).transform;
        Img("imgSound", Buttons(settings, "btnSound").transform);
        Img("imgBlur", Buttons(settings, "btnBlur").transform);
        Buttons(settings, "btnCloseSet");
        pause.dropCamera = Add<Dropdown>("dropCamera", settings);
        pause.dropControl = Add<Dropdown>("dropControl", settings);
        pause.musicSlider = Add<Slider>("musicSlider", settings);
        pause.soundSlider = Add<Slider>("soundSlider", settings);
        // The loading overlay starts inactive, with its own Loading... text.
        pause.Load = Node("Load", pause.transform, false);
        Label("txtLoading", pause.Load.transform, "Loading...");

        var over = View<OverView>("OverView");
        var o = over.transform;
        foreach (var name in new[] { "txtRank", "txtTime", "txtFlyTime", "txtFlyCoins", "txtNitroTime", "txtNitroCoins",
            "txtSafeTime", "txtSafeCoins", "txtCoins" })
        {
            Label(name, o);
        }
        over.stars = new[] { Img("star0", o), Img("star1", o), Img("star2", o) };
        foreach (var star in over.stars)
        {
            // All three result stars start gray.
            star.color = Color.gray;
        }
        Buttons(o, "btnNext", "btnRestart", "btnRank", "btnLevel", "btnRate", "btnShare", "btnGame1");
        // The rating prompt starts inactive, and its btnRate2 and btnClose are children of the
        // prompt image.
        Buttons(Img("imgRate", o, false).transform, "btnRate2", "btnClose");
    }
}
