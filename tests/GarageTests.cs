/*
 * Tests the garage screen built by hand: Tile makes an inactive item-button template, List and
 * Visit wire grids and a paint scroller into a Garage that fills them on its first frame, and Buy
 * clicks a tile and then the cash button of the unlock window it opens. Money starts at 5000, and
 * the tests read user money, the bus paint texture, and each tile's lock, price and put-down mark.
 */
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

    /// <summary>
    /// The bus exists before Visit so that paint choices show on it, where Paint reads them; car is
    /// read from the garage once it has started.
    /// </summary>
    public GarageTests() { bus = PartyBusTests.Bus(); user = Main.Sington().GetUserData(); g = Visit(); car = g.GetNowCar(); }

    GameObject Tile(T t)
    {
        var o = new GameObject("t"); o.SetActive(false);
        var b = o.AddComponent<ItemBuyButton>(); o.AddComponent<CarItemsView>();
        b.type = t;
        b.paintColor = Child<Image>(o, "c"); b.button = Child<Image>(o, "b"); b.carlock = Child<Image>(o, "l");
        b.needmoney = Child<Text>(o, "m"); b.putdown = Child<Transform>(o, "p").gameObject;
        return o;
    }

    ItemListCtrl List(T t)
    {
        var c = new GameObject("l").AddComponent<ItemListCtrl>();
        c.copyobj = Tile(t); c.plane = (RectTransform)c.transform;
        return c;
    }

    /// <summary>A garage scene: its grids and paint scroller, built by the Garage's start.</summary>
    Garage Visit()
    {
        // Kept inactive while the fields are filled, then activated and run one frame, so the
        // Garage starts with all of them set.
        var o = new GameObject("g"); o.SetActive(false);
        var v = o.AddComponent<Garage>();
        (v.wheelList, v.boardList, v.decorateList) = (List(T.wheel), List(T.board), List(T.decorate));
        var p = v.paintItemControl = o.AddComponent<PaintItemControl>();
        p.scroller = o.AddComponent<EnhancedScroller>(); p.scroller.dataNumberMuti = 3;
        p.cellViewPrefab = Tile(T.paint).GetComponent<CarItemsView>(); p.garage = v;
        o.SetActive(true); Host.RunFrames(1);
        return v;
    }

    static ItemBuyButton[] Tiles(ItemListCtrl c) => c.list.Select(x => x.GetComponent<ItemBuyButton>()).ToArray();
    /// <summary>
    /// Paint cells are found by name as Cell_i_(i mod 2); for example, Cell(5) is Cell_5_1.
    /// </summary>
    static ItemBuyButton Cell(int i) => GameObject.Find("Cell_" + i + "_" + i % 2).GetComponent<ItemBuyButton>();
    static bool On(GameObject o) => o.activeSelf;

    static X Find<X>() where X : Object => Object.FindObjectOfType<X>();
    string Paint => bus.body.GetTexture("_MainTex").name;
    /// <summary>
    /// Runs a frame, clicks the tile, then pays in cash in the unlock window; the window is
    /// returned so that its price can be read.
    /// </summary>
    WatchAdToUnlockItem Buy(ItemBuyButton b)
    {
        Host.RunFrames(1); b.OnClick(); var w = Find<WatchAdToUnlockItem>(); w.cashButton.onClick.Invoke(); return w;
    }

    [Fact]
    public void GridsShowLocksAndTheMarkFollowsTheChoice()
    {
        var p = g.paintItemControl;
        p.JumpTo(1);
        Assert.Equal((6, 1, 2, 5, 2), (g.transform.childCount, p.scroller.jumpedDataIndex, g.wheelList.list.Count, g.boardList.list.Count, g.decorateList.list.Count));
        Assert.Same(car.paint_list[1], Cell(5).data);
        ItemBuyButton c0 = Cell(0), c1 = Cell(1), c3 = Cell(3);
        Assert.Equal((Color.white, false, true), (c0.button.color, On(c0.carlock.gameObject), On(c0.putdown)));
        Assert.Equal((new Color(.5f, .5f, .5f, 1), new Color(0, 0, .5f, 1), "500", true),
            (c1.button.color, c1.paintColor.color, c1.needmoney.text, On(c1.carlock.gameObject)));
        Assert.Equal("500", Buy(c1).price.text);
        // 5000 minus the 500 paint price leaves 4500, and the bus now shows texture p2.
        Assert.Equal((4500, "p2"), (user.money, Paint));
        Assert.Equal((Color.white, new Color(0, 0, 1, 1), false, true, false),
            (c3.button.color, c3.paintColor.color, On(c3.carlock.gameObject), On(c3.putdown), On(Cell(2).putdown)));
        c0.OnClick();
        Assert.Equal(("p1", true, false), (Paint, On(Cell(4).putdown), On(c3.putdown)));
        var w = Tiles(g.wheelList);
        Buy(w[1]);
        // The drop from 4500 to 4100 means this wheel costs 400; its mark replaces the first
        // wheel's mark.
        Assert.Equal((4100, false, true), (user.money, On(w[0].putdown), On(w[1].putdown)));
    }

    [Fact]
    public void CashUnlocksOnExactMoneyElseOffersShop()
    {
        // Exactly the 500 price is enough: money ends at 0 and the paint is bought.
        user.money = 500;
        Buy(Cell(1));
        Assert.Equal((0, "p2"), (user.money, Paint));
        var t = Tiles(g.wheelList);
        // With 0 money the wheel stays locked, and the window offers the shop, which the yes
        // button opens.
        Buy(t[1]);
        var w = Find<InfoWindowsCtrl>();
        Assert.Equal((0, false, "Not enough cash!\nDo you wanna buy some?"), (user.money, t[1].data.isunlcok, w.text.text));
        w.yesButton.onClick.Invoke();
        Assert.True(WidgetManager.Instance.CheckTopWidget(WidgetName.ShopPanle));
    }

    [Fact]
    public void VideoIsFreeOrnamentsToggleAndStayOffNoAdOptionAsksOrBuys()
    {
        var d = Tiles(g.decorateList);
        d[0].OnClick(); Host.RunFrames(1);
        Find<WatchAdToUnlockItem>().videoButton.onClick.Invoke();
        Assert.Equal((5000, true, true), (user.money, On(d[0].putdown), bus.decorate[0].activeSelf));
        d[0].OnClick();
        // A second click takes the ornament off, and a freshly built garage still shows it off.
        Assert.False(bus.decorate[0].activeSelf || On(Tiles(Visit().decorateList)[0].putdown));
        // Without the ad option, a paint click asks first, and yes pays 500 (5000 to 4500); a
        // board pays at once, 300 more (4500 to 4200).
        var c = Cell(1); c.watchAdOption = false; c.OnClick();
        var w = Find<InfoWindowsCtrl>();
        Assert.Equal("Do you wanna buy this paint?", w.text.text);
        w.yesButton.onClick.Invoke();
        Assert.Equal(4500, user.money);
        var b = Tiles(g.boardList)[1]; b.watchAdOption = false; b.OnClick();
        Assert.Equal((4200, true), (user.money, bus.borads[1].activeSelf));
    }

    [Fact]
    public void BadgesFollowMoneyLocksAndTopLevel()
    {
        var u = new GameObject("u").AddComponent<GarageUnlockCheck>();
        var b = Enumerable.Range(0, 6).Select(i => new GameObject()).ToArray();
        (u.targetGarage, u.paintUnlockAvailable, u.tyreUnlockAvailable, u.upgradeAvailable, u.buyCarAvailable, u.boardAvailable, u.decorateAvailable)
            = (g, b[0], b[1], b[2], b[3], b[4], b[5]);
        // Runs 15 frames, then reads the six badges in the order set above as 1 or 0.
        string S() { Host.RunFrames(15); return string.Concat(b.Select(o => o.activeSelf ? 1 : 0)); }
        Assert.Equal("111111", S());
        user.money = 450;
        // At 450, the 500 paint, the upgrade and the car buy lose their badges.
        Assert.Equal("010011", S());
        user.money = 5000; car.paint_list[1].isunlcok = true; car.nowLevel = 5;
        // Unlocking paint_list[1] and reaching level 5 turn off the paint and upgrade badges.
        Assert.Equal("010111", S());
        car.isunlcok = false;
        // A locked car shows only the buy-car badge.
        Assert.Equal("000100", S());
    }
}
