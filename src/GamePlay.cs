using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Drives a race scene: puts the player's car and the map's AI cars on the start line, hands them
/// to GameMgr, and runs GameMgr's race loop each frame until the race is over.
/// </summary>
public class GamePlay : MonoBehaviour
{
    public static GamePlay Instance;
    public RCC_AIWaypointsContainer points;
    public List<RCC_AICarController> aiCars = new List<RCC_AICarController>();
    // Turned on by GameMgr on the last stretch of the final lap.
    public GameObject fire;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// InitPlayer needs the player's controllers, LoadMaps needs aiCars and turns the cars off,
    /// and GameStart turns them on again, so the three run in that order.
    /// </summary>
    void Start()
    {
        GameObject[] prefabs = GameContext.gameContext.prefabs;
        int playerId = CarManager.Instance.currentCar.id;
        int aiNum = MapManager.Instance.currentMap.aiNum;

        // The AI cars take the other cars in turn and line up ahead of the player.
        int next = playerId;
        for (int k = 0; k < aiNum; k++)
        {
            next = (next + 1) % prefabs.Length;
            if (next == playerId)
            {
                next = (next + 1) % prefabs.Length;
            }
            GameObject ai = Instantiate<GameObject>(prefabs[next]);
            PutOnGrid(ai.transform, k);
            RCC_AICarController aiController = ai.GetComponent<RCC_AICarController>();
            aiController.carController.engineTorque = MapManager.Instance.currentMap.aiAcc;
            aiCars.Add(aiController);
        }

        GameObject player = Instantiate<GameObject>(prefabs[playerId]);
        player.tag = "Player";
        PutOnGrid(player.transform, aiNum);

        GameMgr.Instance.playerCarControll = player.GetComponent<RCC_CarControllerV3>();
        GameMgr.Instance.playerAICarControll = player.GetComponent<RCC_AICarController>();
        GameMgr.Instance.InitPlayer();
        GameMgr.Instance.LoadMaps();
        GameMgr.Instance.GameStart();
        GameMgr.Instance.start = true;
        GameMgr.Instance.GamePause(true);
    }

    void Update()
    {
        if (GameMgr.Instance.over)
        {
            return;
        }
        GameMgr.Instance.GameUpdate();
        GameMgr.Instance.CalcuCarsDis();
        GameMgr.Instance.CalcuCarsRank();
    }

    /// <summary>
    /// Slot k stands 4 + 4k units behind waypoint 0, on the way in from the last waypoint, two
    /// abreast, facing waypoint 0.
    /// </summary>
    void PutOnGrid(Transform car, int k)
    {
        Vector3 first = points.waypoints[0].position;
        Vector3 dir = (first - points.waypoints[points.waypoints.Count - 1].position).normalized;
        Vector3 side = new Vector3(dir.z, 0f, -dir.x);
        car.position = first - dir * (4 + 4 * k) + side * (k % 2 == 0 ? 2f : -2f);
        car.localEulerAngles = new Vector3(0f, Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg, 0f);
    }
}
