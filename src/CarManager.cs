using System.Collections.Generic;

/// <summary>
/// One Car per prefab of GameContext, in prefab order, so a car's id is its prefab index. The
/// constructor publishes itself as Instance.
/// </summary>
public class CarManager
{
    public static CarManager Instance;
    public List<Car> cars = new List<Car>();
    public Car currentCar;

    public CarManager()
    {
        Instance = this;
        for (int i = 0; i < GameContext.gameContext.prefabs.Length; i++)
        {
            cars.Add(new Car(i));
        }
        // The first car is owned from the start, as the first map is open.
        cars[0].Locked = false;
        currentCar = cars[0];
    }
}
