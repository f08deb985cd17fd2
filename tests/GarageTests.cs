using System.Collections.Generic;
using System.Linq;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using eeGames.Widget;
using T = ItemBuyButton.ItemType;

public class GarageTests : GameTest
{
    Garage g;
    PartyBus bus;
    GDEUserDataData user;
    GDECarData car;

    public GarageTests() { g = new GameObject("g").AddComponent<Garage>(); bus = PartyBusTests.Bus(); user = Main.Sington().GetUserData(); car = g.GetNowCar(); }

    GameObject Tile(T t, bool ad = true)
    {
        var o = new GameObject("t"); o.SetActive(false);
        var b = o.AddComponent<ItemBuyButton>(); o.AddComponent<CarItemsView>();
        b.type = t; b.watchAdOption = ad;
        b.paintColor = Child<Image>(o, "c"); b.button = Child<Image>(o, "b"); b.carlock = Child<Image>(o, "l");
        b.needmoney = Child<Text>(o, "m"); b.putdown = Child<Transform>(o, "p").gameObject;
        return o;
    }

    ItemBuyButton[] Tiles(T t, List<GDEItemData> items, bool ad = true)
    {
        var c = new GameObject("l").AddComponent<ItemListCtrl>();
        c.copyobj = Tile(t, ad); c.plane = (RectTransform)c.transform;
        c.CreatList(items);
        Host.RunFrames(1);
        return c.list.Select(x => x.GetComponent<ItemBuyButton>()).ToArray();
    }

    static X Find<X>() where X : Object => Object.FindObjectOfType<X>();
    string Paint => bus.body.GetTexture("_MainTex").name;
    WatchAdToUnlockItem Buy(ItemBuyButton b)
    {
        b.OnClick(); var w = Find<WatchAdToUnlockItem>(); w.cashButton.onClick.Invoke(); return w;
    }

    [Fact]
    public void TilesShowLocksAndPaintsGoOnTheBus()
    {
        var s = new GameObject("s");
        var p = s.AddComponent<PaintItemControl>();
        p.scroller = s.AddComponent<EnhancedScroller>(); p.scroller.dataNumberMuti = 3;
        p.cellViewPrefab = Tile(T.paint).GetComponent<CarItemsView>(); p.garage = g;
        Host.RunFrames(1);
        p.JumpTo(1);
        Assert.Equal((6, 1), (s.transform.childCount, p.scroller.jumpedDataIndex));
        Assert.Same(car.paint_list[1], GameObject.Find("Cell_5_1").GetComponent<CarItemsView>()._data);

        var t = Tiles(T.paint, car.paint_list);
        Assert.Equal((Color.white, false), (t[0].button.color, t[0].carlock.gameObject.activeSelf));
        Assert.Equal((new Color(.5f, .5f, .5f, 1), new Color(0, 0, .5f, 1), "500", true),
            (t[1].button.color, t[1].paintColor.color, t[1].needmoney.text, t[1].carlock.gameObject.activeSelf));
        Assert.Equal("500", Buy(t[1]).price.text);
        Assert.Equal((4500, Color.white, "p2"), (user.money, t[1].button.color, Paint));
        t[0].OnClick();
        Assert.Equal("p1", Paint);
    }

    [Fact]
    public void CashUnlocksOnExactMoneyElseOffersShop()
    {
        user.money = 500;
        Buy(Tiles(T.paint, car.paint_list)[1]);
        Assert.Equal((0, "p2"), (user.money, Paint));
        var t = Tiles(T.wheel, car.wheel_list);
        Buy(t[1]);
        var w = Find<InfoWindowsCtrl>();
        Assert.Equal((0, false, "Not enough cash!\nDo you wanna buy some?"), (user.money, t[1].data.isunlcok, w.text.text));
        w.yesButton.onClick.Invoke();
        Assert.True(WidgetManager.Instance.CheckTopWidget(WidgetName.ShopPanle));
    }

    [Fact]
    public void VideoIsFreeOrnamentsToggleNoAdOptionAsksOrBuys()
    {
        var d = Tiles(T.decorate, car.decorate_list);
        d[0].OnClick(); Host.RunFrames(1);
        Find<WatchAdToUnlockItem>().videoButton.onClick.Invoke();
        Assert.Equal((5000, true, true), (user.money, d[0].putdown.activeSelf, bus.decorate[0].activeSelf));
        d[0].OnClick();
        Assert.False(bus.decorate[0].activeSelf);
        Tiles(T.paint, car.paint_list, false)[1].OnClick();
        var w = Find<InfoWindowsCtrl>();
        Assert.Equal("Do you wanna buy this paint?", w.text.text);
        w.yesButton.onClick.Invoke();
        Assert.Equal(4500, user.money);
        Tiles(T.board, car.borad_list, false)[1].OnClick();
        Assert.Equal((4200, true), (user.money, bus.borads[1].activeSelf));
    }

    [Fact]
    public void BadgesFollowMoneyLocksAndTopLevel()
    {
        var u = new GameObject("u").AddComponent<GarageUnlockCheck>();
        var b = Enumerable.Range(0, 6).Select(i => new GameObject()).ToArray();
        (u.targetGarage, u.paintUnlockAvailable, u.tyreUnlockAvailable, u.upgradeAvailable, u.buyCarAvailable, u.boardAvailable, u.decorateAvailable)
            = (g, b[0], b[1], b[2], b[3], b[4], b[5]);
        string S() { Host.RunFrames(15); return string.Concat(b.Select(o => o.activeSelf ? 1 : 0)); }
        Assert.Equal("111111", S());
        user.money = 450;
        Assert.Equal("010011", S());
        user.money = 5000; car.paint_list[1].isunlcok = true; car.nowLevel = 5;
        Assert.Equal("010111", S());
        car.isunlcok = false;
        Assert.Equal("000100", S());
    }
}
