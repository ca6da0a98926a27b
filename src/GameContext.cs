using UnityEngine;

/// <summary>
/// Sits on the Garage's persistent object and holds the car prefabs. The first one to wake creates
/// the managers once; the copies made by later Garage loads find gameContext set and create nothing.
/// </summary>
public class GameContext : MonoBehaviour
{
    public static GameContext gameContext;
    public GameObject[] prefabs;

    void Awake()
    {
        if (gameContext == null)
        {
            gameContext = this;
            // Order matters: maps read MapManager.Instance while they are built, cars read
            // gameContext.prefabs, and GameMgr comes last.
            new PlayerManager();
            new MapManager();
            new CarManager();
            new SetManager();
            new GameMgr();
        }
    }
}
