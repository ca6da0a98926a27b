/*
 * Drives the map selection screen. It shows the five tiers with their star totals and lock state,
 * lists the maps of the chosen tier, and shows the details of one map. View events arrive through
 * Execute. Picking a tier lists its maps and then selects a current map. LoadScene shows a loading
 * overlay after 0.2 s and loads the current map's scene after 1 s. MapManager.Instance.currentMap
 * is the shared state that links the selection to the scene Load opens, and the coin, ticket and
 * star labels read from PlayerManager.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class MapViewPresenter : ViewPresenterMono<MapViewPresenter, MapView>
{
    private string path = "CarSprite/";

    /// <summary>
    /// The car screen is hidden first so that only one of the two panels is visible, then the
    /// currency labels are refreshed.
    /// </summary>
    public override void ShowPanel()
    {
        ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.HidePanel();
        base.ShowPanel();
        UpdateCoinsTicketsStars();
    }

    /// <summary>
    /// The type of o depends on the event: int for SelectedLevel and SelectedMap, and bool for
    /// Back. The unbox casts throw InvalidCastException on any other type.
    /// </summary>
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            // o is a tier index from 0 to 4, in the order amateur, urban, club, professional,
            // classic.
            case ViewEvent.SelectedLevel:
                ShowSelectGameMaps((int)o);
                SoundManager.Instance.PlayAudio("TapList");
                break;
            // o is a map id, which ShowSelectMap uses directly as an index into mapList.
            case ViewEvent.SelectedMap:
                ShowSelectMap((int)o);
                SoundManager.Instance.PlayAudio("TapList");
                break;
            // Invoke finds its target by method name, so renaming ShowLoad or Load breaks these
            // calls without a compile error. The overlay appears 0.8 s before the scene load
            // starts.
            case ViewEvent.LoadScene:
                GameManager.LoadGame();
                SoundManager.Instance.PlayAudio("TapOK");
                Invoke("ShowLoad", 0.2f);
                Invoke("Load", 1.0f);
                break;
            // When o is true, the player goes back to the car screen. When it is false, the player
            // goes from a tier's map list back to tier selection.
            case ViewEvent.Back:
                if ((bool)o)
                {
                    HidePanel();
                    ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ShowPanel();
                }
                else
                {
                    ShowSelectGameLevel();
                }
                SoundManager.Instance.PlayAudio("TapLightly");
                break;
            case ViewEvent.Shop:
                ViewPresenterMono<ShopViewPresenter, ShopView>.Instance.ShowPanel();
                break;
            // gt records the currency before GetFreeCoint runs. FreeTickets makes the same call
            // with Tickets.
            case ViewEvent.FreeCoins:
                GameMgr.gt = AdGetType.Coins;
                GameManager.GetFreeCoint();
                break;
            case ViewEvent.FreeTickets:
                GameMgr.gt = AdGetType.Tickets;
                GameManager.GetFreeCoint();
                break;
        }
    }

    /// <summary>
    /// Writes the player's coins, tickets and total stars into the three text labels.
    /// </summary>
    public void UpdateCoinsTicketsStars()
    {
        ViewComponent.txtPlayerCoins.text = PlayerManager.Instance.player.Coins.ToString();
        ViewComponent.txtPlayerTickets.text = PlayerManager.Instance.player.Tickets.ToString();
        ViewComponent.txtPlayerStars.text = PlayerManager.Instance.Star.ToString();
    }


    /// <summary>
    /// Shows the panel, then builds the tier arguments from MapManager star counts, PlayerManager
    /// lock flags and the GameData star thresholds.
    /// </summary>
    public void ShowSelectGameLevel()
    {
        ShowPanel();
        // Each map is worth at most 3 stars, so the total per tier is the map count times 3; for
        // example, 8 amateur maps give 24. unLockedStars is read at indices 0 to 4 in the order
        // amateur, urban, club, professional, classic, so it needs at least five entries.
        var levelArgs = new SelectGameLevelArgs()
        {
            amateurCurrentStar =
                MapManager.Instance.AmateurStar,
            urbanCurrentStar =
                MapManager.Instance.UrbanStar,
            clubCurrentStar =
                MapManager.Instance.ClubStar,
            professionCurrentStar =
                MapManager.Instance.ProfessionalStar,
            classicCurrentStar =
                MapManager.Instance.ClassicStar,
            amateurAllStar =
                MapManager.Instance.Amateur.Count*3,
            urbanAllStar =
                MapManager.Instance.Urban.Count*3,
            clubAllStar =
                MapManager.Instance.Club.Count*3,
            professionAllStar =
                MapManager.Instance.Professional.Count*3,
            classicAllStar =
                MapManager.Instance.Classic.Count*3,
            amaLocked =
                PlayerManager.Instance.player.AmaterueLocked,
            urbanLocked =
                PlayerManager.Instance.player.UrbanLocked,
            clubLocked =
                PlayerManager.Instance.player.ClubLocked,
            profeLocked =
                PlayerManager.Instance.player.ProfessionalLocked,
            classicLocked =
                PlayerManager.Instance.player.ClassicLocked,
            amaLockedStar =
                GameData.unLockedStars[0],
            urbLockedStar =
                GameData.unLockedStars[1],
            clubLockedStar =
                GameData.unLockedStars[2],
            profeLockedStar =
                GameData.unLockedStars[3],
            claLockedStar =
                GameData.unLockedStars[4],
        };
        ViewComponent.ShowSelectGameLevel(levelArgs);
    }

    /// <summary>
    /// level selects the tier list by reference from MapManager. Any value outside 0 to 4 leaves ms
    /// empty, so the view gets an empty list and the ms[0] lookup below throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void ShowSelectGameMaps(int level)
    {
        var mapArgsList = new List<MapArgs>();
        var ms = new List<Map>();
        switch (level)
        {
            case 0:
                ms = MapManager.Instance.Amateur;
                break;
            case 1:
                ms = MapManager.Instance.Urban;
                break;
            case 2:
                ms = MapManager.Instance.Club;
                break;
            case 3:
                ms = MapManager.Instance.Professional;
                break;
            case 4:
                ms = MapManager.Instance.Classic;
                break;
        }

        // Each map's fields are copied into a plain MapArgs, keeping the tier's list order, so the
        // view never holds Map objects.
        for (int i = 0; i < ms.Count; i++)
        {
            var ma = new MapArgs();
            ma.id = ms[i].Id;
            ma.sceneId = ms[i].sceneId;
            ma.gameMode = (int)ms[i].gameMode;
            ma.limitCar = (int)ms[i].limitCar;
            ma.locked = ms[i].Locked;
            ma.star = ms[i].StarNum;
            ma.bestMin = ms[i].BestMinute;
            ma.bestSecond = ms[i].BestSecond;
            ma.bestMillisecond = ms[i].BestMillisecond;
            ma.lockedStarNum = ms[i].StarLocked;
            mapArgsList.Add(ma);
        }

        ViewComponent.ShowSelectGameMapList(mapArgsList);

        // currentMap is kept when it belongs to this tier, so reopening a tier reselects the last
        // map; otherwise the tier's first map becomes current.
        if (MapManager.Instance.currentMap == null)
        {
            MapManager.Instance.currentMap = ms[0];
        }
        else if(!ms.Contains(MapManager.Instance.currentMap))
        {
            MapManager.Instance.currentMap=ms[0];
        }
        // ShowSelectMap looks the map up in mapList by this Id, so each map's Id must equal its
        // index in mapList.
        ShowSelectMap(MapManager.Instance.currentMap.Id);
    }


    /// <summary>
    /// id must be a valid index into mapList. The map it picks becomes currentMap, which Load later
    /// reads.
    /// </summary>
    public void ShowSelectMap(int id)
    {
        MapManager.Instance.currentMap = MapManager.Instance.mapList[id];
        var m = MapManager.Instance.currentMap;
        // isPlay is true only when the map is unlocked and either takes AnyCar or matches the
        // current car's grade. For example, an A grade car on an unlocked map limited to S gives
        // false.
        var ma = new MapArgs()
        {
            id = id,
            sceneId=m.sceneId,
            gameMode = (int)m.gameMode,
            limitCar = (int)m.limitCar,
            bestMillisecond = m.BestMillisecond,
            bestSecond = m.BestSecond,
            bestMin = m.BestMinute,
            star = m.StarNum,
            isPlay = (m.limitCar == CarLevel.AnyCar || m.limitCar == CarManager.Instance.currentCar.carLevel)&&!m.Locked,
        };
        ViewComponent.ShowSelectMap(ma);
    }

    /// <summary>
    /// Loads the scene whose name is the current map's sceneId turned into a string.
    /// </summary>
    public void Load()
    {
        SceneManager.LoadScene(MapManager.Instance.currentMap.sceneId.ToString());
    }

    /// <summary>
    /// Reached only through Invoke by name; it turns on the loading overlay.
    /// </summary>
    private void ShowLoad()
    {
        ViewComponent.Load.SetActive(true);
    }
}
