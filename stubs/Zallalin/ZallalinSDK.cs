// Stand-in for the Zallalin SDK (the maker's ad and billing SDK): ads always there, billing answers unpaid.
using UnityEngine;

public class ZallalinSDK
{
    static ZallalinSDK instance;

    public bool isAdmobInterstitialOpen = true;
    public bool isAdmobBannerOpen = true;
    public bool isHouseAdOpen = true;
    public bool rewardVideoReady = true;
    /// Set only by a test's own call: then BillItem pays.
    public bool payForTests;

    public static ZallalinSDK Instance()
    {
        if (instance == null) instance = new ZallalinSDK();
        return instance;
    }

    /// Start fresh (tests).
    public static void Reset() { instance = null; }

    public bool IsRewardUnityVideoAdReady() { return rewardVideoReady; }

    public void WatchRewardUnityVideoAd(ZallalinComponent c)
    {
        if (rewardVideoReady) c.OnUnityVideoAdCompleted();
    }

    public void BillItem(ZallalinComponent c, string key)
    {
        if (payForTests) c.BuySucceeded();
        else Debug.Log("ZallalinSDK: purchase of " + key + " not paid");
    }

    public void CloseAdMobeBannerAllTheTime() { isAdmobBannerOpen = false; }
    public void CloseHouseAdAllTheTime() { isHouseAdOpen = false; }
    public void CloseAdMobeInterstitialAllTheTime() { isAdmobInterstitialOpen = false; }
}
