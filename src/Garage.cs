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
    public ItemListCtrl wheelList;
    public ItemListCtrl boardList;
    public ItemListCtrl decorateList;
    public PaintItemControl paintItemControl;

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

    // The grids the scene sets are built from the now car's lists.
    void Start()
    {
        if (wheelList) wheelList.CreatList(GetNowCar().wheel_list);
        if (boardList) boardList.CreatList(GetNowCar().borad_list);
        if (decorateList) decorateList.CreatList(GetNowCar().decorate_list);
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
        GetNowCar().nowpaint = Equip(GetNowCar().paint_list, n);
        Fresh();
    }

    void ChangeWheel(Notification n)
    {
        GetNowCar().nowwheel = Equip(GetNowCar().wheel_list, n);
        Fresh();
    }

    // The chosen item is the equipped one of its list, the others not.
    GameDataEditor.GDEItemData Equip(List<GameDataEditor.GDEItemData> items, Notification n)
    {
        GameDataEditor.GDEItemData chosen = ((ItemBuyButton)n.sender).data;
        for (int i = 0; i < items.Count; i++)
        {
            items[i].isequip = items[i] == chosen;
        }
        return chosen;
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

    // The tiles show the items' marks and locks again, then the bus is refreshed.
    void Fresh()
    {
        if (paintItemControl) paintItemControl.FreshView();
        if (wheelList)
        {
            for (int i = 0; i < wheelList.list.Count; i++)
            {
                wheelList.list[i].GetComponent<CarItemsView>().RefreshCellView();
            }
        }
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
    }
}
