using System;
using UnityEngine;
using eeGames.Widget;

/// <summary>
/// Made on first use of instance (at the latest by the first-purchase buy) and kept across scenes.
/// On "PurchaseRewardEvent" it records in PlayerPrefs that the first-purchase reward was given and
/// runs, then clears, the action waiting for that tip.
/// </summary>
public class FirstPurchaseSingleton : wSingleton<FirstPurchaseSingleton>
{
    public bool FirstPurchaseReward;
    public Action actionAfterFirstRewardTip;

    public static FirstPurchaseSingleton instance
    {
        get { return Instance; }
    }

    void Awake()
    {
        FirstPurchaseReward = PlayerPrefs.GetInt("FirstPurchaseReward") == 1;
        NotificationCenter.DefaultCenter.AddObserver(this, "PurchaseRewardEvent");
    }

    void PurchaseRewardEvent()
    {
        FirstPurchaseReward = true;
        PlayerPrefs.SetInt("FirstPurchaseReward", 1);
        if (actionAfterFirstRewardTip != null)
        {
            Action action = actionAfterFirstRewardTip;
            actionAfterFirstRewardTip = null;
            action();
        }
    }
}
