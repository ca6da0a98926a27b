public class CarsViewPresenter : ViewPresenterMono<CarsViewPresenter, CarsView>
{
    /// <summary>
    /// Coins and the car details are refreshed on every show, and the promotion pop-up is offered
    /// (it shows itself at most twice).
    /// </summary>
    public override void ShowPanel()
    {
        base.ShowPanel();
        UpdateCoin();
        ShowCar();
        ViewPresenterMono<PopularizeViewPresenter, PopularizeView>.Instance.ShowPanel();
    }

    /// <summary>
    /// Upgrade carries an int payload (0 speed, 1 brake, 2 fuel, 3 acceleration); the other events
    /// carry none.
    /// </summary>
    protected override void Execute(ViewEvent ve, object o)
    {
        SoundManager.Instance.PlayAudio("click");
        switch (ve)
        {
            case ViewEvent.PreCar:
                ChangeCar(-1);
                break;
            case ViewEvent.NextCar:
                ChangeCar(1);
                break;
            case ViewEvent.BuyCar:
                BuyCar();
                break;
            case ViewEvent.Upgrade:
                Upgrade((int)o);
                break;
            case ViewEvent.Next:
                // A locked car cannot race, so the map screen opens only for an owned car.
                if (CarManager.Instance.currentCar.Locked)
                {
                    ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("Buy This Car First");
                }
                else
                {
                    ViewPresenterMono<MapViewPresenter, MapView>.Instance.ShowSelectGameLevel();
                }
                break;
            case ViewEvent.Shop:
                ViewPresenterMono<ShopViewPresenter, ShopView>.Instance.ShowPanel();
                break;
            case ViewEvent.Set:
                ViewPresenterMono<SetViewPresenter, SetView>.Instance.ShowSetting();
                break;
        }
    }

    public void UpdateCoin()
    {
        ViewComponent.txtCoins.text = PlayerManager.Instance.player.Coins.ToString();
    }

    private void ShowCar()
    {
        ViewComponent.ShowCar(CarManager.Instance.currentCar);
    }

    /// <summary>
    /// Steps through the car list by step, wrapping from the last car to the first and back.
    /// </summary>
    private void ChangeCar(int step)
    {
        var cars = CarManager.Instance.cars;
        int index = cars.IndexOf(CarManager.Instance.currentCar);
        index = (index + step + cars.Count) % cars.Count;
        CarManager.Instance.currentCar = cars[index];
        ShowCar();
    }

    /// <summary>
    /// Only a locked car can be bought; it costs its price.
    /// </summary>
    private void BuyCar()
    {
        var car = CarManager.Instance.currentCar;
        if (!car.Locked)
        {
            return;
        }
        if (Pay(car.price))
        {
            car.Locked = false;
            ShowCar();
        }
    }

    /// <summary>
    /// An upgrade at its cap is refused; otherwise the next level's cost is paid and the level
    /// rises by one.
    /// </summary>
    private void Upgrade(int type)
    {
        var car = CarManager.Instance.currentCar;
        switch (type)
        {
            case 0:
                if (!car.SpeedMax && Pay(car.NextSpeedCoins))
                {
                    car.SpeedLevel++;
                }
                break;
            case 1:
                if (!car.BrakeMax && Pay(car.NextBrakeCoins))
                {
                    car.BrakeLevel++;
                }
                break;
            case 2:
                if (!car.FuelMax && Pay(car.NextFuelCoins))
                {
                    car.FuelLevel++;
                }
                break;
            case 3:
                if (!car.AccMax && Pay(car.NextAccCoins))
                {
                    car.AccLevel++;
                }
                break;
        }
        ShowCar();
    }

    /// <summary>
    /// Spends the coins and refreshes the label, or shows the same tip as the shop when the balance
    /// is short.
    /// </summary>
    private bool Pay(int coins)
    {
        if (PlayerManager.Instance.GetCoins(coins))
        {
            UpdateCoin();
            return true;
        }
        ViewPresenterMono<TipViewPresenter, TipView>.Instance.UpdateTipMessage("NOT Enough Coins");
        return false;
    }
}
