/*
 * Turns the garage's "something affordable" indicators on or off by comparing the user's money
 * with prices in the car data. FreshState reads the user data and the car that targetGarage
 * reports, then sets each indicator from the three check methods. The item and upgrade indicators
 * also require the current car to be unlocked, while the buy-car indicator looks at every car in
 * targetGarage.cars. Start refreshes once, and Update then re-runs FreshState every freshInterval
 * seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class GarageUnlockCheck : MonoBehaviour
{
    public float freshInterval=0.2f;
    public Garage targetGarage;
    public GameObject paintUnlockAvailable;
    public GameObject tyreUnlockAvailable;
    public GameObject upgradeAvailable;
    public GameObject buyCarAvailable;
    public GameObject boardAvailable;
    public GameObject decorateAvailable;

    /// <summary>
    /// Counts down to the next refresh. FreshState resets it to freshInterval, so a negative
    /// freshInterval stops the polling after the first refresh.
    /// </summary>
    public float freshLeftTime;
    public GameDataEditor.GDEUserDataData userData;
    public GameDataEditor.GDECarData preCarData;
    public int preCoinCount = -1;

    public void FreshState()
    {
        freshLeftTime = freshInterval;
        userData = Main.Sington().GetUserData();
        preCarData = targetGarage.GetNowCar();
        preCoinCount = userData.money;
        paintUnlockAvailable.SetActive(CheckItemUnlock(preCarData.paint_list, preCoinCount) && preCarData.isunlcok);
        tyreUnlockAvailable.SetActive(CheckItemUnlock(preCarData.wheel_list, preCoinCount) && preCarData.isunlcok);
        upgradeAvailable.SetActive(CheckUpgrade(preCarData, preCoinCount) && preCarData.isunlcok);
        buyCarAvailable.SetActive(CheckBuyCar(targetGarage.cars, preCoinCount));
        boardAvailable.SetActive(CheckItemUnlock(preCarData.borad_list, preCoinCount) && preCarData.isunlcok);
        decorateAvailable.SetActive(CheckItemUnlock(preCarData.decorate_list, preCoinCount) && preCarData.isunlcok);
    }

    public bool CheckUpgrade(GameDataEditor.GDECarData targetCar, int coinCount)
    {
        bool result=false;
        // A car at level 5 never reports an upgrade. Example: nowLevel 3, upDateMoney 250 and 300
        // coins give true; 200 coins give false.
        if (targetCar.nowLevel!=5 && coinCount>=targetCar.upDateMoney)
        {
            result=true;
        }
        return result;
    }
    
    public bool CheckBuyCar(List<GameDataEditor.GDECarData> carList, int coinCount)
    {
        bool result = false;
        // True when any locked car costs no more than coinCount. The loop keeps going after a
        // match, which does not change the result.
        for (int i = 0; i < carList.Count; i++)
        {
            if (!carList[i].isunlcok)
            {
                if (coinCount >= carList[i].money)
                {
                    result = true;
                }
            }
        }
        return result;
    }

    bool CheckItemUnlock(List<GameDataEditor.GDEItemData> itemList, int coinCount)
    {
        bool result = false;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (!itemList[i].isunlcok)
            {
                if (coinCount >= itemList[i].money)
                {
                    result = true;
                }
            }
        }
        return result;
    }

    void Start()
    {
        FreshState();
    }

    void Update()
    {
        if (freshLeftTime>=0)
        {
            freshLeftTime -= Time.deltaTime;
            if (freshLeftTime<=0)
            {
                FreshState();
            }
        }
    }
}
