/*
 * Tests purchases where billing stays unpaid until a test sets payForTests. AdsOff holds only when
 * the RemoveLargeHouseAD pref is 1 and all three SDK ad flags are closed, and Top checks the
 * widget on the stack's top.
 */
using eeGames.Widget;
using UnityEngine;
using Xunit;

public class PurchaseTests : GameTest
{
    static int Money => Main.Sington().GetUserData().money;
    static ZallalinSDK Sdk => ZallalinSDK.Instance();
    static bool AdsOff => PlayerPrefs.GetInt("RemoveLargeHouseAD") == 1 && !(Sdk.isAdmobBannerOpen | Sdk.isHouseAdOpen | Sdk.isAdmobInterstitialOpen);
    static bool Top(WidgetName id) => WidgetManager.Instance.CheckTopWidget(id);

    [Fact]
    public void OfferPaysOnlyWhenBillingPays()
    {
        var panel = new GameObject("P").AddComponent<UITween>();
        panel.tweenName = "SpecialPanel"; var offer = panel.gameObject.AddComponent<SpecialOfferButton>();
        offer.AddCoin = 700; int money = Money;
        // The first, unpaid buy adds nothing, so money rises by 700 only once, and buying coins
        // alone leaves the interstitial open.
        offer.ClickBuy(); Sdk.payForTests = true; offer.ClickBuy();
        Assert.True(Money == money + 700 && Sdk.isAdmobInterstitialOpen);
        offer.removeAd = true; offer.ClickBuy();
        Host.RunFrames(30);
        // With removeAd set, the paid buy turns all ads off and shrinks the SpecialPanel tween to
        // 0.
        Assert.True(AdsOff && panel.transform.localScale == Vector3.zero);
    }

    [Fact]
    public void FirstPurchaseBuyPaysThroughItsTipThenTheWaitingRemoveAdsTipShows()
    {
        var buy = new GameObject("B").AddComponent<UsdRemoveADButton>();
        int money = Money; buy.OnPointerUp(null);
        Assert.False(AdsOff);
        Sdk.payForTests = true; buy.OnPointerUp(null);
        Host.RunFrames(60);
        // The paid remove-ads buy adds 60000 and shows no tip panel.
        Assert.True(Money == money + 60000 && AdsOff && !Top(WidgetName.RemoveAdTipPanel));
        WidgetManager.Instance.Push(WidgetName.FirstPurchasePanel, true, false, false, false);
        GameObject.Find("Buy").GetComponent<FirstPurchaseButton>().OnPointerUp(null);
        Assert.True(Top(WidgetName.FirstPurchaseTipPanel));
        Host.RunFrames(32, .25f);
        // After 8 seconds (32 frames of 0.25), the first purchase has added 100000 more, and the
        // waiting remove-ads tip is on top.
        Assert.True(Money == money + 160000 && Top(WidgetName.RemoveAdTipPanel));
        // Host is reset here without clearing prefs, and a new remove-ads click then brings up its
        // tip within 31 frames.
        Host.Reset();
        new GameObject("C").AddComponent<UsdRemoveADButton>().OnPointerUp(null);
        Host.RunFrames(31); Assert.True(Top(WidgetName.RemoveAdTipPanel));
    }

    [Fact]
    public void ShopAndOpenerFollowInterstitialFlag()
    {
        var shop = new GameObject("S").AddComponent<RemoveAdButton>();
        var opener = new GameObject("O").AddComponent<open_RemoveAdPanel>();
        var panel = opener.gameObject.AddComponent<UITween>();
        panel.tweenName = "RemoveAdPanel"; panel.SetHide();
        opener.onClick(); shop.OnPointerUp(null);
        Host.RunFrames(30);
        Assert.True(opener.gameObject.activeSelf && Top(WidgetName.ShopPanle) && panel.transform.localScale == Vector3.one);
        WidgetManager.Instance.Pop();
        // Once the interstitial flag is closed, the opener hides itself and the shop button no
        // longer pushes the shop.
        Sdk.CloseAdMobeInterstitialAllTheTime(); shop.OnPointerUp(null);
        Host.RunFrames(1);
        Assert.False(opener.gameObject.activeSelf || Top(WidgetName.ShopPanle));
    }
}
