/*
 * Remove-ads purchase button: releasing the pointer bills the product key through ZallalinSDK.
 * BuySucceeded records RemoveLargeHouseAD in PlayerPrefs, adds coinNumber to the user's money,
 * closes the banner, house and interstitial ads, queues the remove-ad tip and hides RemoveAdPanel.
 */
using eeGames.Widget;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;


public class UsdRemoveADButton : ZallalinComponent, IPointerUpHandler {
    #region Var
    /// <summary>
    /// 商品key和用户金币
    /// </summary>
    public string key = "RemoveAD";
    public int coinNumber = 60000;
    /// <summary>
    /// 显示去除广告动画
    /// </summary>
    public bool showedItemAniamtor=true;

    #endregion

    #region UnityMethod
    void Start() {
        UITween.HideTween("RemoveAdPanel");
    }
    #endregion

    #region BILL

    /// <summary>
    /// 买东西
    /// </summary>
    public void OnPointerUp(PointerEventData eventData) {
        // When FirstPurchaseReward is false, the tip is not shown from BuySucceeded; instead it is
        // handed to FirstPurchaseSingleton to run after its own reward tip.
        if (!FirstPurchaseSingleton.instance.FirstPurchaseReward) {
            showedItemAniamtor = false;
            FirstPurchaseSingleton.instance.actionAfterFirstRewardTip = ShowItemAniamtorWithoutCheck;
        }

        ZallalinSDK.Instance().BillItem(this, key);
    }

    public override void BuySucceeded() {
        PlayerPrefs.SetInt("RemoveLargeHouseAD", 1);
        Main.Sington().GetUserData().money += coinNumber;
        ZallalinSDK.Instance().CloseAdMobeBannerAllTheTime();
        ZallalinSDK.Instance().CloseHouseAdAllTheTime();
        ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
        ShowItemAniamtor();
        Close();
    }

    public void Close() {
        UITween.HideTween("RemoveAdPanel");
    }

    public void ShowItemAniamtor() {
        if (!showedItemAniamtor)
            return;

        ShowItemAniamtorWithoutCheck();
    }
    public void ShowItemAniamtorWithoutCheck() {
        DOVirtual.DelayedCall(0.5f, () => {
            ShowItemAniamtorWithoutDelay();
        });
    }


    void ShowItemAniamtorWithoutDelay() {
        // Clearing the flag means later successful purchases skip the tip through
        // ShowItemAniamtor; the WithoutCheck path still pushes it.
        showedItemAniamtor = false;
        WidgetManager.Instance.Push(WidgetName.RemoveAdTipPanel, true, true,false,false);
    }

    #endregion
}
