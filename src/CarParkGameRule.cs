using UnityEngine;
using GameDataEditor;

/// <summary>
/// The level's rule (object "GameRuleCtrl"): tracks the car the player rides; a finished park wins
/// the level and unlocks the next one.
/// </summary>
public class CarParkGameRule : MonoBehaviour
{
    public GameObject userCar;

    void Awake()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "RideCar");
        NotificationCenter.DefaultCenter.AddObserver(this, "UnRideCar");
        NotificationCenter.DefaultCenter.AddObserver(this, "ParkComplete");
    }

    // RideTriger puts itself under "RideCar".
    void RideCar(Notification n)
    {
        userCar = ((RideTriger)n.data["RideCar"]).car;
    }

    void UnRideCar()
    {
        userCar = null;
    }

    void ParkComplete()
    {
        GDELevelDataData next = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1);
        if (next != null)
        {
            next.isunlcok = true;
        }
    }
}
