// The host's part, as the Unity player would do it: makes Main, loads the Garage scene, builds the level-select
// screen as its scene would hold it, runs frames, prints the tiles and pages, clicks the first unlocked tile and
// prints the scene that is loaded then.
using System;
using UnityEngine;
using UnityEngine.UI;

Main.Sington();
Host.scenes["Loading"] = () => new GameObject("Loading").AddComponent<Loading>();
Application.LoadLevel("Garage");

GameObject icon = new GameObject("LevelIcon");
LevelIcon template = icon.AddComponent<LevelIcon>();
template.levelText = Child<Text>(icon, "Number");
template.levelText2 = Child<Text>(icon, "NumberShadow");
template.lockimage = Child<Image>(icon, "Lock").gameObject;
template.star = Child<Image>(icon, "Stars");
template.stars = new[] { Child<Image>(template.star.gameObject, "Star1"), Child<Image>(template.star.gameObject, "Star2"), Child<Image>(template.star.gameObject, "Star3") };

GameObject screen = new GameObject("LevelSelect");
LevelListMaker maker = screen.AddComponent<LevelListMaker>();
maker.levelIcon = icon;
maker.content = Child<RectTransform>(screen, "Content");
SelectType1 pages = screen.AddComponent<SelectType1>();
PagePoint1 dots = Child<PagePoint1>(screen, "Pages");
dots.selector = pages;
LevelSelect levelSelect = screen.AddComponent<LevelSelect>();
levelSelect.maker = maker;
levelSelect.pageSelect = pages;

Host.RunFrames(10);
LevelIcon firstUnlocked = null;
foreach (Transform t in maker.content)
{
    LevelIcon tile = t.GetComponent<LevelIcon>();
    Console.WriteLine("level " + tile.level + (tile.islock ? "  locked" : "  unlocked, " + tile.starCount + " stars"));
    if (!tile.islock && firstUnlocked == null)
    {
        firstUnlocked = tile;
    }
}
Console.WriteLine("pages: " + pages.maxPage + " (dots: " + dots.points.Count + "), current page: " + pages.nowPage);

Console.WriteLine("click level " + firstUnlocked.level);
firstUnlocked.OnClick();
Host.RunFrames(3);
Console.WriteLine("scene: " + Application.loadedLevelName + ", nowlevel " + Main.Sington().GetUserData().nowlevel);

static T Child<T>(GameObject parent, string name) where T : Component
{
    GameObject g = new GameObject(name);
    g.transform.SetParent(parent.transform);
    return g.GetComponent<T>() ?? g.AddComponent<T>();
}
