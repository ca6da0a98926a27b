/*
 * Routes shop taps to ShopViewPresenter as events: Back, FreeCoins, or Shop carrying the item
 * index read from the button name. Awake caches the coin, ticket and star labels from TextDict so
 * the presenter can update them directly.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop with ten items, btnShop0 to btnShop9; the digits after the prefix are the item index the
/// presenter receives.
/// </summary>
public class ShopView : ViewMono {

    public const string btnShop = "btnShop";
    public const string btnBack = "btnBack";
    public const string btnFreeCoins = "btnFreeCoins";

    [HideInInspector]
    public Text txtPlayerCoins;
    [HideInInspector]
    public Text txtPlayerTickets;
    [HideInInspector]
    public Text txtPlayerStars;

    protected override void Awake()
    {
        base.Awake();
        txtPlayerCoins = TextDict["txtPlayerCoins"];
        txtPlayerTickets = TextDict["txtPlayerTickets"];
        txtPlayerStars = TextDict["txtPlayerStars"];
        gameObject.AddComponent<ShopViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        switch (btn.name)
        {
            case btnBack:
                OnSendMessage(ViewEvent.Back, null);
                break;
            case btnFreeCoins:
                OnSendMessage(ViewEvent.FreeCoins, null);
                break;
            default:
                // For btnShop7, Substring from index 7 leaves "7", so the presenter receives 7;
                // names without the prefix are ignored.
                if (btn.name.StartsWith(btnShop))
                {
                    OnSendMessage(ViewEvent.Shop, int.Parse(btn.name.Substring(btnShop.Length)));
                }
                break;
        }
        return true;
    }
}
