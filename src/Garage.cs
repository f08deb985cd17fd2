using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The garage's cars in schema order and the one now chosen; the items the tiles choose go on
/// the now car, and the bus is told to refresh.
/// </summary>
public class Garage : MonoBehaviour
{
    public List<GameDataEditor.GDECarData> cars = new List<GameDataEditor.GDECarData>();
    public int nowCar;

    void Awake()
    {
        List<string> keys = Main.Sington().GetKeysBySchema("Car");
        for (int i = 0; i < keys.Count; i++)
        {
            GameDataEditor.GDECarData car;
            GameDataEditor.DictionaryExtensions.TryGetCustom(Main.Sington().GetGameDate(), keys[i], out car);
            cars.Add(car);
            if (keys[i] == Main.Sington().GetUserData().nowcar)
            {
                nowCar = i;
            }
        }
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeColor");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeWheel");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeBoard");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeDecorate");
    }

    public GameDataEditor.GDECarData GetNowCar()
    {
        return cars[nowCar];
    }

    public void firstPurchaseReward()
    {
        cars[8].isunlcok = true;
    }

    void ChangeColor(Notification n)
    {
        GetNowCar().nowpaint = ((ItemBuyButton)n.sender).data;
        Fresh();
    }

    void ChangeWheel(Notification n)
    {
        GetNowCar().nowwheel = ((ItemBuyButton)n.sender).data;
        Fresh();
    }

    // Boards and ornaments are read from the car's lists, so the bus only needs refreshing.
    void ChangeBoard()
    {
        Fresh();
    }

    void ChangeDecorate()
    {
        Fresh();
    }

    void Fresh()
    {
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
    }
}
