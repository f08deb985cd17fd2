/*
 * Tests that PartyBus shows the saved car: Bus builds it inactive with two materials, five boards,
 * two decorations and a lan child, and State writes the paint and wheel texture names, seven
 * on/off flags, the lan y scale, steer angle and top speed as one string.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PartyBusTests : GameTest
{
    [Fact]
    public void BusShowsSavedCarAndRefreshes()
    {
        var b = Bus();
        var car = (GameDataEditor.GDECarData)Main.Sington().GetGameDate()["car1"];
        Assert.Equal("p1w1 1000000 0.4 30 100", State(b));
        car.nowpaint = car.paint_list[1]; car.nowwheel = car.wheel_list[1]; car.nowLevel = 2;
        car.borad_list[2].isunlcok = car.decorate_list[1].isunlcok = true;
        car.decorate_list[0].isequip = car.decorate_list[1].isequip = true;
        // Posting the refresh twice gives the same result; level 2 raises the lan scale, steering
        // and speed from 0.4, 30 and 100 to 0.8, 34 and 120.
        for (int i = 0; i < 2; i++) NotificationCenter.DefaultCenter.PostNotification(b, "FreashPartyBusSurface");
        Assert.Equal("p2w2 1100001 0.8 34 120", State(b));
        NotificationCenter.DefaultCenter.PostNotification(b, "FreashPartyBusSurface_Temp_Color");
        NotificationCenter.DefaultCenter.PostNotification(b, "FreashPartyBusSurface_Temp_Wheel");
        // The temporary refreshes show p1 and w1 again without changing the saved paint.
        Assert.StartsWith("p1w1 ", State(b));
        Assert.Same(car.paint_list[1], car.nowpaint);
    }

    static string State(PartyBus b)
    {
        var r = b.GetComponent<RCCCarControllerV2>();
        return $"{b.body.GetTexture("_MainTex").name}{b.wheel.GetTexture("_MainTex").name} "
            + $"{string.Concat(b.borads.Concat(b.decorate).Select(o => o.activeSelf ? 1 : 0))} {b.lan.localScale.y} {r.steerAngle} {r.maxspeed}";
    }

    internal static PartyBus Bus()
    {
        var o = new GameObject("bus"); o.SetActive(false);
        var b = o.AddComponent<PartyBus>(); o.AddComponent<RCCCarControllerV2>();
        b.body = new Material(); b.wheel = new Material();
        b.borads = Enumerable.Range(0, 7).Select(i => Child<Transform>(o, "x").gameObject).ToArray();
        b.decorate = b.borads[5..]; b.borads = b.borads[..5];
        b.lan = Child<Transform>(o, "lan"); b.lan.localScale = new Vector3(1, 2, 1);
        o.SetActive(true);
        return b;
    }
}
