/*
 * Tests the parking area by sending trigger messages by hand: Build makes the rule object, a
 * centre trigger and four side triggers, Car makes a rigid body with a ParkCube collider child,
 * and Rec records the ParkOK message the area sends when parking completes.
 */
using UnityEngine;
using Xunit;

public class ParkingTests : GameTest
{
    public class Rec : MonoBehaviour
    {
        public GameObject ok;
        void ParkOK(GameObject g) => ok = g;
    }

    ParkArea a;

    Collider Car()
    {
        return Child<Collider>(new GameObject("Car").AddComponent<Rigidbody>().gameObject, "ParkCube");
    }

    void Build()
    {
        new GameObject("GameRuleCtrl").AddComponent<CarParkGameRule>();
        a = new GameObject("A").AddComponent<ParkArea>();
        a.center = Child<ParkTriger>(a.gameObject, "C");
        a.Sides = new ParkTriger[4];
        for (int i = 0; i < 4; i++)
            a.Sides[i] = Child<ParkTriger>(a.gameObject, "S");
    }

    static void Go(Component t, Collider c, bool e = true) => t.SendMessage(e ? "OnTriggerEnter" : "OnTriggerExit", c);

    [Fact]
    public void StillCarInCentreParksAndUnlocksNextLevel()
    {
        Build();
        var r = a.gameObject.AddComponent<Rec>();
        Main.Sington().GetUserData().nowlevel = 3;
        var c = Car();
        Go(a.center, c);
        // Two half-second frames fill a quarter of the bar without parking; two more finish it,
        // remove the bar and unlock level 4.
        Host.RunFrames(2, 0.5f);
        Assert.Equal(0.25f, a.bar.bar.fillAmount);
        Assert.Null(r.ok);
        Host.RunFrames(2, 0.5f);
        Assert.Same(c.gameObject, r.ok);
        Assert.True(!a.bar);
        Assert.True(Main.Sington().GetNowLevelData(4).isunlcok);
    }

    [Fact]
    public void SideOrMotionResetsTimerAndTwoCubesDoNotThrow()
    {
        Build();
        var c = Car();
        Go(a.center, c);
        Host.RunFrames(2, 0.5f);
        // Touching a side zeroes the timer; once the car leaves the side, time runs again, and any
        // velocity zeroes it again.
        Go(a.Sides[2], c);
        Host.RunFrames(1, 0.5f);
        Assert.Equal(0, a.time);
        Go(a.Sides[2], c, false);
        Host.RunFrames(1, 0.5f);
        Assert.Equal(0.5f, a.time);
        c.transform.parent.GetComponent<Rigidbody>().velocity = Vector3.one;
        Host.RunFrames(1, 0.5f);
        Assert.Equal(0, a.time);
        // A second car's cube entering and leaving the centre leaves the count at the first car's
        // single hit.
        var d = Car();
        Go(a.center, d);
        Go(a.center, d, false);
        Host.RunFrames(1, 0.5f);
        Assert.Equal(1, a.center.hitCount);
    }
}
