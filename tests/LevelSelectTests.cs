/*
 * Tests the level picker: Build sets the current level, makes Loading a scene that creates a
 * Loading component, assembles an icon template, list maker, pager, page dots and LevelSelect,
 * runs ten frames and returns the built icons. The tests then read locks, stars, pages and the
 * scene that clicks load.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using eeGames.Widget;
using Xunit;

public class LevelSelectTests : GameTest
{
    SelectType1 s;
    PagePoint1 d;
    LevelSelect l;

    LevelIcon[] Build(int now)
    {
        Main.Sington().GetUserData().nowlevel = now;
        Host.scenes["Loading"] = () => new GameObject("L").AddComponent<Loading>();
        var i = new GameObject("I");
        var t = i.AddComponent<LevelIcon>();
        t.levelText = Child<Text>(i, "a"); t.levelText2 = Child<Text>(i, "b");
        t.lockimage = Child<Image>(i, "c").gameObject; t.star = Child<Image>(i, "d");
        t.stars = new[] { 1, 2, 3 }.Select(n => Child<Image>(t.star.gameObject, "s")).ToArray();
        var g = new GameObject("S");
        var m = g.AddComponent<LevelListMaker>();
        m.levelIcon = i; m.content = Child<RectTransform>(g, "C");
        s = g.AddComponent<SelectType1>();
        d = Child<PagePoint1>(g, "P");
        d.selector = s; d.choosePoint = Resources.Load<Sprite>("Icon/wheel");
        l = g.AddComponent<LevelSelect>();
        l.maker = m; l.pageSelect = s;
        Host.RunFrames(10);
        return m.content.Cast<Transform>().Select(x => x.GetComponent<LevelIcon>()).ToArray();
    }

    static string Nav() => Application.loadedLevelName;

    [Fact]
    public void TilesPagesAndUnlockedClickGoThroughLoadingToIngame()
    {
        var t = Build(1);
        Assert.Equal(Enumerable.Range(1, 12), t.Select(x => x.level));
        // Each tile reads L if locked, else its count of lit stars: at level 1, levels 1 to 3 are
        // open with 3, 2 and 0 stars.
        Assert.Equal("320LLLLLLLLL", string.Concat(t.Select(x => x.lockimage.activeSelf ? "L" : "" + x.stars.Count(y => y.gameObject.activeSelf))));
        Assert.Equal((2, 0, 2), (s.maxPage, s.nowPage, d.points.Count));
        Assert.Same(d.choosePoint, d.points[0].sprite);
        Assert.Null(d.points[1].sprite);
        // Clicking level 3 makes it current and loads Loading, whose component moves on to ingame
        // after one frame.
        t[2].OnClick();
        Assert.Equal((3, "Loading"), (Main.Sington().GetUserData().nowlevel, Nav()));
        Host.RunFrames(1);
        Assert.Equal("ingame", Nav());
    }

    [Fact]
    public void LockedTileOnlyClicksAndBackGoesToGarage()
    {
        var t = Build(11);
        // At level 11 the pager opens on its second page (index 1), with that dot highlighted.
        Assert.Equal(1, s.nowPage);
        Assert.Same(d.choosePoint, d.points[1].sprite);
        // Running Creat again must not add dots: there are still two points and two children.
        d.Creat(); Host.RunFrames(1);
        Assert.True(d.points.Count == 2 && d.points[0] != null && d.transform.childCount == 2);
        t[5].OnClick();
        // A locked tile only plays the click sound, and the level and scene stay unchanged.
        Assert.Equal((11, ""), (Main.Sington().GetUserData().nowlevel, Nav()));
        Assert.Contains("MasterAudio.PlaySound: Menu_Click01", Host.log);
        l.Back();
        Host.RunFrames(1);
        Assert.Equal("Garage", Nav());
    }

    [Fact]
    public void PanelShowsAndHidesItsTween()
    {
        var p = new GameObject("P").AddComponent<LevelAndScenePanelControl>();
        var u = Child<UITween>(p.gameObject, "T");
        u.tweenName = "levelsesee";
        u.SetHide();
        Host.RunFrames(1);
        // Over 30 frames, Show brings the tween to full scale and Hide brings it back to zero.
        p.Show();
        Host.RunFrames(30);
        Assert.True(p.isShow && u.transform.localScale == Vector3.one);
        p.Hide();
        Host.RunFrames(30);
        Assert.False(p.isShow);
        Assert.True(u.transform.localScale == Vector3.zero);
    }
}
