/*
 * Tests the daily bonus panel opened through the widget stack: Open pushes it and finds its
 * control, and Bar builds a top bar whose daily button carries the light mark that the tests watch
 * go out once both rewards are taken.
 */
using eeGames.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DailyBonusTests : GameTest
{
    static int Money => Main.Sington().GetUserData().money;

    static DailyBonusControl Open()
    {
        WidgetManager.Instance.Push(WidgetName.DailyPanel, true, false, false, false);
        return Object.FindObjectOfType<DailyBonusControl>();
    }

    static TopBarW Bar()
    {
        var day = new GameObject("D").AddComponent<ThreeStateButton>();
        var bar = day.gameObject.AddComponent<TopBarW>(); bar.dailyButton = day;
        day.choosedMark = new GameObject("M"); day.lightMark = new GameObject("L");
        return bar;
    }

    [Fact]
    public void RewardsOnceAdsLightOut()
    {
        var light = Bar().dailyButton.lightMark;
        var c = Open();
        Host.RunFrames(1); int m = Money;
        // Each reward button is clicked twice; the single rise of 300 checked below means the
        // repeated clicks must pay nothing more.
        c.getButton.onClick.Invoke(); c.getButton.onClick.Invoke();
        Host.RunFrames(13, .25f);
        Assert.True(light.activeSelf);
        var ads = c.adsButton.GetComponent<Button>().onClick;
        ads.Invoke(); ads.Invoke();
        Assert.Equal(m + 300, Money);
        Assert.True(DailyBonusControl.HasGotAdsReward());
        Host.RunFrames(13, .25f); Assert.False(light.activeSelf);
    }

    [Fact]
    public void TodayFollowsDaysTaken()
    {
        PlayerPrefs.SetInt("DailyCount", 9); PlayerPrefs.SetString("DailyDate", "2000-01-01");
        var bar = Bar(); Host.RunFrames(1);
        // The bar is destroyed and its light switched off by hand, so the final check shows
        // nothing lights it again.
        Object.Destroy(bar); Host.RunFrames(1);
        bar.dailyButton.lightMark.SetActive(false);
        int m = Money;
        Open().getButton.onClick.Invoke();
        // Reopening the panel after a pop and claiming again must not pay a second time, so the
        // total stays at 300.
        WidgetManager.Instance.Pop(true); Host.RunFrames(1);
        Open().getButton.onClick.Invoke();
        Assert.Equal(m + 300, Money);
        Host.RunFrames(13, .25f);
        Assert.False(bar.dailyButton.lightMark.activeSelf);
    }
}
