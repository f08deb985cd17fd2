using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;

public class SpecialOfferButton : ZallalinComponent {

    public string  key;
	public int AddCoin;
    public bool removeAd;


    public void ClickBuy()
    {
        ZallalinSDK.Instance().BillItem(this, key);
    }


    /// <summary>
    /// A successful purchase adds AddCoin to the user's money and hides SpecialPanel.
    /// </summary>
    public override void BuySucceeded()
    {
        Main.Sington().GetUserData().money += AddCoin;
        Debug.Log("BuyOK");
        if(removeAd)
        {
        }
        UITween.HideTween("SpecialPanel");
    }
}
