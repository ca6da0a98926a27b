/*
 * Car selection panel: it turns each button click into a ViewEvent for its presenter and writes
 * one Car's state into the labels. The button constants must equal the object names built for the
 * scene, since HandButton switches on btn.name. The private strings are keys into TextDict and
 * ImgDict. Awake sets up the base view, caches the coin label and then adds CarsViewPresenter,
 * which writes that label in UpdateCoin and calls ShowCar after each change.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Car selection screen: the current car's name, price or ownership, its four upgrade levels with
/// the cost of the next level, and the player's coins.
/// </summary>
public class CarsView : ViewMono {

    public const string btnPreCar = "btnPreCar";
    public const string btnNextCar = "btnNextCar";
    public const string btnBuy = "btnBuy";
    public const string btnUpgradeSpeed = "btnUpgradeSpeed";
    public const string btnUpgradeBrake = "btnUpgradeBrake";
    public const string btnUpgradeFuel = "btnUpgradeFuel";
    public const string btnUpgradeAcc = "btnUpgradeAcc";
    public const string btnNext = "btnNext";
    public const string btnShop = "btnShop";
    public const string btnSet = "btnSet";

    /// <summary>
    /// These are lookup keys, each equal to a child object's name.
    /// </summary>
    string txtCarName = "txtCarName";
    string txtPrice = "txtPrice";
    string imgLocked = "imgLocked";

    string txtSpeedLevel = "txtSpeedLevel";
    string txtSpeedCoins = "txtSpeedCoins";
    string txtBrakeLevel = "txtBrakeLevel";
    string txtBrakeCoins = "txtBrakeCoins";
    string txtFuelLevel = "txtFuelLevel";
    string txtFuelCoins = "txtFuelCoins";
    string txtAccLevel = "txtAccLevel";
    string txtAccCoins = "txtAccCoins";

    /// <summary>
    /// The field is hidden in the inspector and set in Awake from the txtCoins label.
    /// </summary>
    [HideInInspector]
    public Text txtCoins;

    protected override void Awake()
    {
        base.Awake();
        txtCoins = TextDict["txtCoins"];
        // The presenter is added only after txtCoins is set, because its UpdateCoin writes through
        // this field.
        gameObject.AddComponent<CarsViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        // A name not listed sends no event; true is returned for every name.
        switch (btn.name)
        {
            case btnPreCar:
                OnSendMessage(ViewEvent.PreCar, null);
                break;
            case btnNextCar:
                OnSendMessage(ViewEvent.NextCar, null);
                break;
            case btnBuy:
                OnSendMessage(ViewEvent.BuyCar, null);
                break;

            // Upgrade payloads: 0 speed, 1 brake, 2 fuel, 3 acceleration.
            case btnUpgradeSpeed:
                OnSendMessage(ViewEvent.Upgrade, 0);
                break;
            case btnUpgradeBrake:
                OnSendMessage(ViewEvent.Upgrade, 1);
                break;
            case btnUpgradeFuel:
                OnSendMessage(ViewEvent.Upgrade, 2);
                break;
            case btnUpgradeAcc:
                OnSendMessage(ViewEvent.Upgrade, 3);
                break;

            case btnNext:
                OnSendMessage(ViewEvent.Next, null);
                break;
            case btnShop:
                OnSendMessage(ViewEvent.Shop, null);
                break;
            case btnSet:
                OnSendMessage(ViewEvent.Set, null);
                break;
        }
        return true;
    }

    /// <summary>
    /// A locked car shows its price, the lock and the buy button; an owned car shows "OWNED". Each
    /// upgrade shows its level and the next level's cost, or "MAX" at the cap.
    /// </summary>
    public void ShowCar(Car car)
    {
        TextDict[txtCarName].text = car.name;
        // Locked drives three things at once, so after a purchase a single ShowCar call swaps the
        // price for OWNED and hides both the lock image and the buy button.
        TextDict[txtPrice].text = car.Locked ? car.price.ToString() : "OWNED";
        ImgDict[imgLocked].gameObject.SetActive(car.Locked);
        ButtonDict[btnBuy].gameObject.SetActive(car.Locked);

        // Each level prints as LV and the number, for example LV 2. Once the matching Max flag is
        // set, the cost label reads MAX instead of a further cost.
        TextDict[txtSpeedLevel].text = "LV " + car.SpeedLevel;
        TextDict[txtSpeedCoins].text = car.SpeedMax ? "MAX" : car.NextSpeedCoins.ToString();
        TextDict[txtBrakeLevel].text = "LV " + car.BrakeLevel;
        TextDict[txtBrakeCoins].text = car.BrakeMax ? "MAX" : car.NextBrakeCoins.ToString();
        TextDict[txtFuelLevel].text = "LV " + car.FuelLevel;
        TextDict[txtFuelCoins].text = car.FuelMax ? "MAX" : car.NextFuelCoins.ToString();
        TextDict[txtAccLevel].text = "LV " + car.AccLevel;
        TextDict[txtAccCoins].text = car.AccMax ? "MAX" : car.NextAccCoins.ToString();
    }
}
