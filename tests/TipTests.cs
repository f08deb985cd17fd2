/*
 * Tests the first-purchase and remove-ad tip widgets pushed through WidgetManager. The
 * first-purchase tip plays for about 26 quarter-second frames. It then unlocks car9, sets
 * RemoveLargeHouseAD, adds 100000 coins, sends FreashPage and PurchaseRewardEvent, and leaves the
 * stack. It still pays when it is popped early. Closing it early leaves a later panel on top. The
 * remove-ad tip spawns a "+60000" coin copy and then pops itself.
 */
using eeGames.Widget;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TipTests : GameTest
{
    /// <summary>
    /// Counts each delivery of the two notifications, so the test can check that each arrives once.
    /// </summary>
    public class Ear : MonoBehaviour { public int n; void FreashPage() => n++; void PurchaseRewardEvent() => n++; }
    static int Money => Main.Sington().GetUserData().money;
    static WidgetManager Wm => WidgetManager.Instance;

    static FirstPurchaseTipW Tip()
    {
        Wm.Push(WidgetName.FirstPurchaseTipPanel, true, false, false, false);
        return (FirstPurchaseTipW)Wm.GetTopWidget();
    }

    [Fact]
    public void FirstPurchaseTipSequence()
    {
        var ear = new GameObject("E").AddComponent<Ear>();
        NotificationCenter.DefaultCenter.AddObserver(ear, "FreashPage");
        NotificationCenter.DefaultCenter.AddObserver(ear, "PurchaseRewardEvent");
        var c = new GameObject("C").AddComponent<UITween>();
        c.tweenName = "Congratulation"; int m = Money; var t = Tip();
        Host.RunFrames(26, .25f);
        Assert.False(t.particl[0].activeSelf || t.anims[0].gameObject.activeSelf);
        // After 6.5 s the particles and the first animation are hidden and the Congratulation
        // tween is at zero scale, but no money is paid yet and the tip is still on top.
        Assert.Equal((Vector3.zero, m, t), (c.transform.localScale, Money, Wm.GetTopWidget()));
        Host.RunFrames(1, .25f);
        // One frame later the reward lands: car9 is unlocked, the ad flag is 1, the tip is
        // destroyed and the stack is empty.
        Assert.True(((GDECarData)Main.Sington().GetGameDate()["car9"]).isunlcok && PlayerPrefs.GetInt("RemoveLargeHouseAD") == 1 && t == null && Wm.nowStackSize == 0);
        // The balance rises by 100000, and the Ear receives exactly two notifications.
        Assert.Equal((m + 100000, 2), (Money, ear.n));
    }

    [Fact]
    public void HiddenEarlyPaysOnceGarageUnlocks()
    {
        var garage = new GameObject("G").AddComponent<Garage>();
        int m = Money; Tip();
        // Popping the tip after one frame still unlocks the ninth Garage car at once, and the
        // coins arrive later.
        Host.RunFrames(1); Wm.Pop();
        Assert.True(garage.cars[8].isunlcok);
        Host.RunFrames(30, .25f);
        Assert.Equal(m + 100000, Money);
    }

    [Fact]
    public void ClosedEarlyPopsNothingLater()
    {
        var t = Tip(); Host.RunFrames(1);
        t.CloseTip(); Host.RunFrames(1);
        Wm.Push(WidgetName.ShopPanle, true, false, false, false);
        Host.RunFrames(30, .25f);
        // A tip closed by CloseTip does not pop the shop panel pushed afterwards.
        Assert.True(Wm.CheckTopWidget(WidgetName.ShopPanle));
    }

    [Fact]
    public void RemoveAdTipFliesAndPops()
    {
        Wm.Push(WidgetName.RemoveAdTipPanel, true, true, false, false);
        var w = (RemoveAdTipW)Wm.GetTopWidget();
        Host.RunFrames(10, .25f);
        // Before frame 11 no coin copy exists yet, and at frame 11 it shows "+60000".
        Assert.Null(GameObject.Find("Coins(Clone)"));
        Host.RunFrames(1, .25f);
        Assert.Equal("+60000", GameObject.Find("Coins(Clone)").GetComponent<Text>().text);
        Host.RunFrames(8, .25f);
        // Eight frames later the widget has been destroyed and the stack is empty.
        Assert.True(w == null && Wm.nowStackSize == 0);
    }
}
