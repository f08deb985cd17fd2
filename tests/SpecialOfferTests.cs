/*
 * Tests SpecialOfferTime, which shows or hides its panel by scaling it between 0 and 1 from times
 * stored in PlayerPrefs. The offer appears only after a saved lastRemainTime and counts down to
 * futureTime_30min. It hides once that time has passed. SetTime formats seconds as mm:ss, or as
 * hh:mm:ss from one hour up.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SpecialOfferTests : GameTest
{
    /// <summary>
    /// Stores as a string the seconds since DateTime.MinValue plus an offset s, so each key reads
    /// as a time relative to now.
    /// </summary>
    static void At(string key, double s) => PlayerPrefs.SetString(key, ((DateTime.Now - DateTime.MinValue).TotalSeconds + s).ToString());

    static SpecialOfferTime Offer()
    {
        var o = new GameObject("O").AddComponent<SpecialOfferTime>();
        o.special = Child<eeGames.Widget.UITween>(o.gameObject, "P").gameObject;
        o.remainTime = o.remainTime2 = Child<Text>(o.gameObject, "T");
        Host.RunFrames(2);
        return o;
    }

    [Fact]
    public void HidesShowsCountingHides()
    {
        Assert.Equal(Vector3.zero, Offer().transform.localScale);
        // Subtracting DayOfYear days puts the saved time in the previous year.
        At("lastRemainTime", -DateTime.Now.DayOfYear * 86400.0); // saved late last year
        var o = Offer();
        Assert.Equal(Vector3.one, o.transform.localScale);
        // A 30-minute countdown has begun, and 29:59 is allowed in case a second passes during
        // setup.
        Assert.Matches("^(29:59|30:00)$", o.remainTime.text);
        At("futureTime_30min", 65); Host.RunFrames(1);
        // Moving the end 65 s ahead shows 01:05, or 01:04 if a second has elapsed.
        Assert.Matches("^01:0[45]$", o.remainTime.text);
        At("futureTime_30min", -1); Host.RunFrames(2);
        Assert.Equal(Vector3.zero, o.transform.localScale);
    }

    [Fact]
    public void SetTimeFormat()
    {
        var t = new GameObject().AddComponent<Text>();
        string F(float s) { new SpecialOfferTime().SetTime(t, s); return t.text; }
        // Fractions are dropped: 1500.7 shows 25:00, and 7384 s is 2 h 3 min 4 s.
        Assert.Equal(new[] { "25:00", "59:59", "01:00:00", "02:03:04" }, new[] { F(1500.7f), F(3599.9f), F(3600), F(7384) });
    }
}
