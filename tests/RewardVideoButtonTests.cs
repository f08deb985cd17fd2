/*
 * Checks that RewardWatchAdButtonItem follows the SDK's reward-video readiness in its two texts
 * and its icon, and that it routes clicks accordingly. With a ready video, a click runs the
 * available callback, and watching the ad fires both finish callbacks. When no video is ready, a
 * click runs both unavailable callbacks, and an info window tells the user to check the
 * connection.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RewardVideoButtonTests : GameTest
{
    [Fact]
    public void FollowsReadinessRunsCallbacksOrOpensConnectionWindow()
    {
        var sdk = ZallalinSDK.Instance();
        // The object starts inactive, so every field is wired before activation runs the button's
        // own code.
        var o = new GameObject("ad"); o.SetActive(false);
        var b = o.AddComponent<RewardWatchAdButtonItem>();
        b.adStateAvailableText = Child<Text>(o, "a"); b.adStateNoAvailableText = Child<Text>(o, "n");
        b.adStateImage = Child<Image>(o, "i");
        b.availableSprite = Resources.Load<Sprite>("Icon/wheel"); b.noAvailableSprite = Resources.Load<Sprite>("Icon/deco");
        string log = "";
        b.availableAction = () => log += "a"; b.noAvailableAction = () => log += "n"; b.finishWatchAdAction = () => log += "f";
        b.availableActionButton = x => sdk.WatchRewardUnityVideoAd(x);
        b.noAvailableActionButton = x => log += "N"; b.finishWatchAdActionButton = x => log += "F";
        o.SetActive(true); Host.RunFrames(1);
        Shows(b, true);
        b.OnClickWatchVideo();
        // "afF" means availableAction ran, and then the ad watched through availableActionButton
        // fired finishWatchAdAction and finishWatchAdActionButton.
        Assert.Equal("afF", log);
        sdk.rewardVideoReady = false; Host.RunFrames(1);
        Shows(b, false);
        b.OnClickWatchVideo();
        Assert.Equal("afFnN", log);
        // The unavailable path also opens an InfoWindowsCtrl whose text carries the connection
        // message.
        Assert.Equal("Please check your internet connection", Object.FindObjectOfType<InfoWindowsCtrl>().text.text);
    }

    static void Shows(RewardWatchAdButtonItem b, bool on)
    {
        // Comparing a tuple asserts that exactly one of the two state texts is active, matching
        // readiness.
        Assert.Equal((on, !on), (b.adStateAvailableText.gameObject.activeSelf, b.adStateNoAvailableText.gameObject.activeSelf));
        Assert.Same(on ? b.availableSprite : b.noAvailableSprite, b.adStateImage.sprite);
    }
}
