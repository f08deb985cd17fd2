using System;
using UnityEngine;

/// <summary>
/// Made on first use of instance (at the latest by the first-purchase buy) and kept across scenes.
/// On "PurchaseRewardEvent" it records in PlayerPrefs that the first-purchase reward was given and
/// runs, then clears, the action waiting for that tip.
/// </summary>
public class FirstPurchaseSingleton : MonoBehaviour
{
    private static FirstPurchaseSingleton _instance;
    public bool FirstPurchaseReward;
    public Action actionAfterFirstRewardTip;

    public static FirstPurchaseSingleton instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject g = new GameObject("FirstPurchaseSingleton");
                DontDestroyOnLoad(g);
                _instance = g.AddComponent<FirstPurchaseSingleton>();
            }
            return _instance;
        }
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
