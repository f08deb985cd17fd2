/*
 * Covers riding through RideTriger and the visibility of UIchange. Pressing V inside the trigger
 * starts a fade. While it runs, the car's VehicleController and RCCCarControllerV2 stay off and
 * the UIchange image is cleared. Afterwards the controls turn on, CarParkGameRule records the car
 * and the sprite appears. Pressing C gets out again. With isHide set, a UIchange hides itself once
 * a car is ridden, but stays shown when the saved car is car2.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RidingTests : GameTest
{
    static UIchange UI(bool h)
    {
        var u = new GameObject("U").AddComponent<Image>().gameObject.AddComponent<UIchange>();
        u.isHide = h;
        u.currimages = new[] { u.GetComponent<Image>() };
        u._changeui = Resources.Load<Sprite>("Icon/wheel");
        return u;
    }

    static CarParkGameRule Rule() => new GameObject("GameRuleCtrl").AddComponent<CarParkGameRule>();

    [Fact]
    public void VRidesAfterFadeAndCGetsOut()
    {
        var r = Rule();
        var car = new GameObject("Car");
        var v = car.AddComponent<VehicleController>();
        var rcc = car.AddComponent<RCCCarControllerV2>();
        var t = new GameObject("R").AddComponent<RideTriger>(); t.car = car;
        var u = UI(false);
        // Pressing V before the trigger has been entered does nothing, even after 70 frames.
        Host.PressKey(KeyCode.V); Host.RunFrames(70);
        Assert.False(v.isCanUse);
        t.SendMessage("OnTriggerEnter", car.AddComponent<Collider>());
        Host.PressKey(KeyCode.V);
        Host.RunFrames(50);
        // After 50 frames the fade is still running, so the controls are off and the image sprite
        // is empty.
        Assert.False(v.isCanUse || rcc.enabled);
        Assert.Null(u.GetComponent<Image>().sprite);
        Host.RunFrames(20);
        // By frame 70 the car is usable, the rule holds it as userCar, and UIchange shows
        // _changeui.
        Assert.True(v.isCanUse && rcc.enabled);
        Assert.Same(car, r.userCar);
        Assert.Same(u._changeui, u.GetComponent<Image>().sprite);
        Host.PressKey(KeyCode.C);
        Host.RunFrames(70);
        // Pressing C reverses the ride: the controls are disabled and userCar is cleared.
        Assert.False(v.isCanUse || rcc.enabled);
        Assert.Null(r.userCar);
    }

    [Fact]
    public void UIchangeHidesOnlyForBgmCarOnceRidden()
    {
        var r = Rule();
        var a = UI(true);
        Host.RunFrames(2);
        Assert.True(a.gameObject.activeSelf);
        r.userCar = r.gameObject;
        Host.RunFrames(1);
        // Setting userCar makes the isHide element deactivate itself and disable its images within
        // one frame.
        Assert.False(a.gameObject.activeSelf || a.currimages[0].enabled);
        Main.Sington().GetUserData().nowcar = "car2";
        var b = UI(true);
        Host.RunFrames(2);
        // With nowcar set to car2, a fresh isHide element stays active and enabled even though a
        // car is still ridden.
        Assert.True(b.gameObject.activeSelf && b.currimages[0].enabled);
    }
}
