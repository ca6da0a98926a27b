/*
 * Checks rules on the managers a Session sets up: spending no more coins than held, and how the
 * map list splits into tiers and limit-time maps.
 */
using Xunit;

/// <summary>The game's own rules, reached through the managers the Garage creates.</summary>
public class RuleTests
{
    [Fact]
    public void GetCoinsRefusesMoreThanTheBalanceAndLeavesItUnchanged()
    {
        using (new Session())
        {
            Assert.False(PlayerManager.Instance.GetCoins(1001));
            Assert.Equal(1000, PlayerManager.Instance.player.Coins);
            // Spending exactly the balance of 1000 is allowed and leaves 0.
            Assert.True(PlayerManager.Instance.GetCoins(1000));
            Assert.Equal(0, PlayerManager.Instance.player.Coins);
        }
    }

    [Fact]
    public void MapManagerSortsTheMapsIntoTiersWithTheirAiAndPassTimes()
    {
        using (new Session())
        {
            var maps = MapManager.Instance;
            // The five tier counts sum to 145.
            Assert.Equal(new[] { 10, 26, 30, 29, 50 }, new[] { maps.Amateur.Count, maps.Urban.Count, maps.Club.Count, maps.Professional.Count, maps.Classic.Count });
            Assert.Equal(120, maps.Amateur[0].aiMaxSpeed);
            Assert.Equal(2000, maps.Classic[49].aiAcc);
            var limitTime = maps.mapList.FindAll(m => m.gameMode == GameMode.LimitTime);
            Assert.Equal(29, limitTime.Count);
            Assert.Equal(100f, limitTime[0].PassTime);
            Assert.Equal(72f, limitTime[28].PassTime);
            // FindAll keeps list order, so limitTime[0] is the earliest limit-time map, whose Id
            // is 2.
            Assert.Equal(2, limitTime[0].Id);
        }
    }
}
