/*
 * Tests the top bar, back button and widget stack together. S reads a tween's x scale (0 hidden, 1
 * shown), C clicks a button and runs frames, and the other helpers build a named tween, a
 * three-state button with its marks, a top bar filled before it starts, a back button beside a
 * level panel, and a button that pushes one widget. The tests check the top widget, the stack
 * size, the marks and the loaded scene.
 */
using eeGames.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using N = eeGames.Widget.WidgetName;

public class PanelTests : GameTest
{
    static WidgetManager M => WidgetManager.Instance;
    static float S(UITween t) => t.transform.localScale.x;
    static void C(Button b, int f = 30) { b.onClick.Invoke(); Host.RunFrames(f); }
    static UITween Tw(string n) { var t = new GameObject(n).AddComponent<UITween>(); t.tweenName = n; return t; }

    static ThreeStateButton B(GameObject p, string n)
    {
        var b = Child<ThreeStateButton>(p, n);
        b._button = b.gameObject.AddComponent<Button>();
        b.choosedMark = new GameObject(); b.lightMark = new GameObject();
        return b;
    }

    static TopBarW Bar()
    {
        var g = new GameObject(); g.SetActive(false);
        var t = g.AddComponent<TopBarW>();
        t.settingButton = B(g, "Setting"); t.dailyButton = B(g, "Daily"); t.cashButton = Child<Button>(g, "Cash");
        g.SetActive(true); Host.RunFrames(1);
        return t;
    }

    static MainBackButton Back()
    {
        var g = new GameObject();
        var b = g.AddComponent<MainBackButton>(); b.backButton = g.AddComponent<Button>();
        new GameObject().AddComponent<LevelAndScenePanelControl>();
        return b;
    }

    static WidgetButton W(N id)
    {
        var g = new GameObject();
        var w = g.AddComponent<WidgetButton>(); w.button = g.AddComponent<Button>();
        w.widgetData = new WidgetPushData(id, true, false, false, false, true);
        return w;
    }

    [Fact]
    public void TopBarButtonsOpenPanelsLightAndBackGoesBack()
    {
        Application.LoadLevel("ingame");
        var bar = Bar(); var back = Back();
        UITween st = Tw("SettingButton"), coin = Tw("CoinAdder"), move = Tw("Shopmove");
        st.SetHide(); move.SetHide();
        // Daily is chosen first so the check below shows that opening settings clears it.
        bar.dailyButton.SetChoosed();
        C(bar.settingButton._button);
        Assert.True(M.CheckTopWidget(N.SettingPanel) && bar.settingButton.choosedMark.activeSelf);
        Assert.False(bar.dailyButton.choosedMark.activeSelf);
        Assert.Equal(1, S(st));
        // A second click on the same button closes the panel: the stack empties, the tween hides
        // and the button is no longer chosen.
        C(bar.settingButton._button);
        Assert.True(M.nowStackSize == 0 && S(st) == 0 && !bar.settingButton.choosed);
        C(bar.cashButton);
        Assert.True(M.CheckTopWidget(N.ShopPanle));
        // With the shop open, the coin adder tween is hidden and the shop-move tween shown; an
        // empty stack later brings the coin adder back.
        Assert.True(S(coin) == 0 && S(move) == 1);
        C(bar.settingButton._button);
        C(back.backButton, 70);
        Assert.True(M.CheckTopWidget(N.ShopPanle));
        Assert.False(bar.settingButton.choosedMark.activeSelf);
        C(back.backButton);
        Assert.True(M.nowStackSize == 0 && S(coin) == 1);
        Assert.True(bar.dailyButton.lightMark.activeSelf);
        // Storing today's date under DailyAdsDate in yyyy-MM-dd form and posting the refresh
        // notice puts the light out within 190 frames.
        PlayerPrefs.SetString("DailyAdsDate", System.DateTime.Now.ToString("yyyy-MM-dd"));
        NotificationCenter.DefaultCenter.PostNotification(bar, "FreshRedPointSymbol");
        Host.RunFrames(190);
        Assert.False(bar.dailyButton.lightMark.activeSelf);
    }

    [Fact]
    public void BackRestoresCacheElsePopsElseHidesLevelsElseGoesToCoverOncePerInterval()
    {
        var back = Back();
        WidgetButton shop = W(N.ShopPanle), set = W(N.SettingPanel);
        var cache = new GameObject().AddComponent<WidgetPopAndCacheButton>();
        cache.button = cache.gameObject.AddComponent<Button>();
        Host.RunFrames(1);
        C(shop.button); C(shop.button);
        Assert.Equal(0, M.nowStackSize);
        C(shop.button); C(set.button);
        var s = M.GetTopWidget();
        // The cache button hides both panels and takes them off the stack; two backs then bring
        // them back in order, with settings on top.
        C(cache.button);
        Assert.True(M.nowStackSize == 0 && !s.gameObject.activeSelf);
        C(back.backButton); C(back.backButton);
        Assert.Equal(2, M.nowStackSize);
        Assert.True(M.CheckTopWidget(N.SettingPanel) && s.gameObject.activeSelf);
        // Each press, spaced by a 70-frame wait, pops the top widget; once the stack is empty it
        // hides the shown level panel, and after that it loads Cover.
        Host.RunFrames(70); C(back.backButton);
        Assert.True(M.CheckTopWidget(N.ShopPanle));
        Host.RunFrames(70); C(back.backButton);
        LevelAndScenePanelControl.instance.Show();
        Host.RunFrames(70); C(back.backButton);
        Assert.False(LevelAndScenePanelControl.instance.isShow);
        Host.RunFrames(70); C(back.backButton, 100);
        // 100 frames after that press no scene has loaded yet; Cover arrives within 30 more.
        Assert.Equal("", Application.loadedLevelName);
        Host.RunFrames(30);
        Assert.Equal("Cover", Application.loadedLevelName);
    }

    [Fact]
    public void StackPopsEmptyKeepsBelowDestroysAndDropsADeactivatedTop()
    {
        var bar = Bar();
        M.Pop();
        Assert.Equal(0, M.nowStackSize);
        C(bar.cashButton);
        var shop = M.GetTopWidget();
        C(bar.settingButton._button, 1);
        var set = M.GetTopWidget();
        Assert.False(shop.gameObject.activeSelf);
        // Pushed with its second flag set, the outlets panel leaves settings shown beneath it, as
        // the check below expects.
        M.Push(N.OutletsPanel, true, true, false, false);
        var o = M.GetTopWidget();
        Assert.True(set.gameObject.activeSelf);
        // Pop(true) destroys the panel, so after a frame the reference compares equal to null, as
        // destroyed Unity objects do.
        M.Pop(true); Host.RunFrames(1);
        Assert.True(o == null);
        // Hiding the top panel by hand is enough: after 40 frames it is off the stack, the shop
        // shows again and the settings button is no longer chosen.
        set.gameObject.SetActive(false); Host.RunFrames(40);
        Assert.True(M.CheckTopWidget(N.ShopPanle) && shop.gameObject.activeSelf);
        Assert.False(bar.settingButton.choosed);
    }

    [Fact]
    public void ConflictPanelsLayOutForTheTopBarAndSettingsHouseTweens()
    {
        M.Push(N.OutletsPanel, true, false, false, false);
        var o = (WidgetConflictTopBar)M.GetTopWidget();
        Assert.True(o.closeButton.activeSelf && o.itemsWithoutTopbar[0].activeSelf);
        Host.RunFrames(1); C(o.closeButton.GetComponent<Button>());
        Assert.Equal(0, M.nowStackSize);
        Bar();
        M.Push(N.SpinPrizeWheelPanel, true, false, false, false);
        var s = (WidgetConflictTopBar)M.GetTopWidget();
        // With a top bar present, the panel hides its close button and bar-free items, and moves
        // its root's top edge down by 80.
        Assert.False(s.closeButton.activeSelf || s.itemsWithoutTopbar[0].activeSelf);
        Assert.Equal(-80, s.panelRootAdjustTopAnchor.offsetMax.y);
        var h = Tw("HousedHide");
        M.Push(N.SettingPanel, true, false, false, false);
        var p = (SettingPanelW)M.GetTopWidget();
        // ShowHoused shrinks the HousedHide tween to 0, and HideHoused grows it back to 1.
        p.ShowHoused(); Host.RunFrames(30);
        Assert.Equal(0, S(h));
        p.HideHoused(); Host.RunFrames(30);
        Assert.Equal(1, S(h));
    }
}
