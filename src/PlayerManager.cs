/*
 * Holds the player's record and exposes coin and ticket changes, plus a star total across every
 * map.
 */
using UnityEngine;

public class PlayerManager {
    public static PlayerManager Instance;
    public Player player = new Player();

    public PlayerManager()
    {
        Instance = this;
    }

    public void AddCoins(int num)
    {
        player.Coins += num;
    }
    /// <summary>
    /// Spends only when the balance covers num and returns whether it did, leaving the balance
    /// untouched on false. For example, 300 coins with num 500 returns false.
    /// </summary>
    public bool GetCoins(int num)
    {
        if (num <= player.Coins)
        {
            player.Coins -= num;
            return true;
        }
        return false;
    }
    public void AddTickets(int num)
    {
        player.Tickets += num;
    }
    public bool GetTickets(int num)
    {
        if (num <= player.Tickets)
        {
            player.Tickets -= num;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Recomputed on each read from MapManager.mapList, so MapManager must be constructed first.
    /// </summary>
    public int Star
    {
        get
        {
            int star = 0;
            for (int i = 0; i < MapManager.Instance.mapList.Count; i++)
            {
                star += MapManager.Instance.mapList[i].StarNum;
            }
            return star;
        }
    }
}
