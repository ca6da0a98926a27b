/// <summary>
/// Presents the shop screen. Showing it hides the map and car screens and refreshes coins, tickets
/// and stars, and hiding it returns to the car screen. Each Shop event index either trades coins
/// for tickets inside the game or starts a store purchase by product id. FreeCoins asks GameManager
/// for a free reward.
/// </summary>
public class ShopViewPresenter : ViewPresenterMono<ShopViewPresenter, ShopView>
{
    public override void ShowPanel()
    {
        base.ShowPanel();
        ViewPresenterMono<MapViewPresenter, MapView>.Instance.HidePanel();
        ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.HidePanel();
        UpdateCoinsTickets();
    }

    public override void HidePanel()
    {
        base.HidePanel();
        // Leaving the shop always shows the car screen, even when the shop was opened from the map
        // screen, because ShowPanel hid both screens.
        ViewPresenterMono<CarsViewPresenter, CarsView>.Instance.ShowPanel();
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        // The click plays before the switch, so every event makes the sound, even one with no
        // case.
        SoundManager.Instance.PlayAudio("click");
        switch (ve)
        {
            case ViewEvent.Shop:
                Shop((int)o);
                break;
            case ViewEvent.Back:
                HidePanel();
                break;
            case ViewEvent.FreeCoins:
                // Unlike on the map screen, GameMgr.gt is not set here, so it keeps whatever value
                // it had before.
                GameManager.GetFreeCoint();
                break;
        }
    }

    public void UpdateCoinsTickets()
    {
        ViewComponent.txtPlayerCoins.text = PlayerManager.Instance.player.Coins.ToString();
        ViewComponent.txtPlayerTickets.text = PlayerManager.Instance.player.Tickets.ToString();
        ViewComponent.txtPlayerStars.text = PlayerManager.Instance.Star.ToString();
    }

    /// <summary>
    /// Indices 0 and 4 trade coins for tickets: 1000 coins for 1 ticket, or 10000 coins for 10. The
    /// other listed indices pass a product id to StoreClass, and any unlisted index does nothing.
    /// </summary>
    private void Shop(int i)
    {
        switch (i)
        {
            case 0:
                Shop0(1, 1000);
                break;
            case 1:
                StoreClass.storeClass.DoIapPurchase("50000.coins");
                break;
            case 2:
                StoreClass.storeClass.DoIapPurchase("105000.coins");
                break;
            case 3:
                StoreClass.storeClass.DoIapPurchase("170000.coins");
                break;
            case 4:
                Shop0(10, 10000);
                break;
            case 5:
                StoreClass.storeClass.DoIapPurchase("300000.coins");
                break;
            case 6:
                StoreClass.storeClass.DoIapPurchase("475000.coins");
                break;
            case 7:
                StoreClass.storeClass.DoIapPurchase("1000000.coins");
                break;
            case 8:
                StoreClass.storeClass.DoIapPurchase("1750000.coins");
                break;
            case 9:
                StoreClass.storeClass.DoIapPurchase("3600000.coins");
                break;
        }
    }

    /// <summary>
    /// Tickets are added and the labels refreshed only when GetCoins(coin) returns true; otherwise
    /// a tip tells the player there are not enough coins.
    /// </summary>
    private void Shop0(int dia, int coin)
    {   
        if (PlayerManager.Instance.GetCoins(coin))
        {
            PlayerManager.Instance.AddTickets(dia);
            UpdateCoinsTickets();
        }
        else
        {
            ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("NOT Enough Coins");
        }
    }
}
