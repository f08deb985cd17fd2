/*
 * Tests the coin payouts of RewardResponses. The first test checks that CoinReward clones the coin
 * text and moves the copy up, then over to the end marker, before it credits the money and removes
 * the copy. Without a cash animation, CoinReward pays at once. The second test builds two
 * responders with Make and checks that the animated rewards count their texts up while
 * Time.timeScale is zero, then deactivate both objects.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RewardTests : GameTest
{
    static int Money => Main.Sington().GetUserData().money;

    [Fact]
    public void CoinRewardPaysAfterTheCopyFlies()
    {
        var r = new GameObject("R").AddComponent<RewardResponses>();
        var anim = Child<GetRewardAnim>(r.gameObject, "A");
        r.cashAnim = anim.gameObject;
        anim.targetText = (r.cashAnimText = Child<Text>(r.gameObject, "Coins")).transform;
        var end = Child<FinalPosition>(r.gameObject, "End").transform; end.position = new Vector3(90, 60, 0);
        // The balance is read before the call, so each later check is relative to it and not to a
        // fixed amount.
        int money = Money; r.CoinReward(300);
        var copy = GameObject.Find("Coins(Clone)").transform;
        Host.RunFrames(4, .25f);
        // After 4 frames of 0.25 s the copy sits at y = 20 and reads "+300", and the balance is
        // still unchanged: payment waits for the flight.
        Assert.Equal((20f, "+300", money), (copy.position.y, copy.GetComponent<Text>().text, Money));
        Host.RunFrames(4, .25f);
        Assert.Equal((end.position, money + 300), (copy.position, Money));
        // One frame after the money arrives, the copy has been destroyed, so the Unity null
        // comparison is true.
        Host.RunFrames(1, .25f); Assert.True(copy == null);
        // With cashAnim cleared, CoinReward(5) credits at once: start + 300 + 5.
        r.cashAnim = null; r.CoinReward(5);
        Assert.Equal(money + 305, Money);
    }

    RewardResponses Make()
    {
        var r = new GameObject("R").AddComponent<RewardResponses>();
        r.cashAnim = new GameObject("A").AddComponent<GetRewardAnim>().gameObject;
        Text T(string s) { var t = Child<Text>(r.gameObject, s); t.text = s; return t; }
        r.TargetText = T("500"); r.TargetTotalText = T("1000"); r.TargetMultiText = T("x2");
        return r;
    }

    [Fact]
    public void AnimRewardsCountUpWhilePaused()
    {
        Time.timeScale = 0; int money = Money;
        RewardResponses a = Make(), b = Make();
        a.CoinRewardWithAnim(); b.CoinReward_4000cash_Anim(4000);
        // Across both calls only 1000 is credited at once, before any frame runs.
        Assert.Equal(money + 1000, Money);
        Host.RunFrames(16, .25f);
        // The texts start at 500, 1000 and x2. After 16 frames, a shows 1000, 1500 and x4, and b
        // shows 4500 and 5000.
        Assert.Equal(new[] { "1000", "1500", "x4", "4500", "5000" }, new[] { a.TargetText.text,
            a.TargetTotalText.text, a.TargetMultiText.text, b.TargetText.text, b.TargetTotalText.text });
        Assert.False(a.gameObject.activeSelf || b.gameObject.activeSelf);
    }
}
