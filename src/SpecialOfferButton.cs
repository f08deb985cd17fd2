using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;
using eeGames.Widget;

public class SpecialOfferButton : ZallalinComponent {

    public string  key;
	public int AddCoin;
    public bool removeAd;


    public void ClickBuy()
    {
        ZallalinSDK.Instance().BillItem(this, key);
    }


    /// <summary>
    /// A successful purchase adds AddCoin to the user's money, removes the ads when removeAd, and
    /// hides SpecialPanel.
    /// </summary>
    public override void BuySucceeded()
    {
        Main.Sington().GetUserData().money += AddCoin;
        Debug.Log("BuyOK");
        if(removeAd)
        {
            PlayerPrefs.SetInt("RemoveLargeHouseAD", 1);
            ZallalinSDK.Instance().CloseAdMobeBannerAllTheTime();
            ZallalinSDK.Instance().CloseHouseAdAllTheTime();
            ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
        }
        UITween.HideTween("SpecialPanel");
    }
}
