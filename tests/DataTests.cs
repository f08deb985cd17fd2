/*
 * Checks that Main.Sington gives one shared object whose game data lists level keys in order,
 * finds a level by number or gives null for 999, and lets SpendCash take 100 from the user's
 * money.
 */
using UnityEngine;
using Xunit;

public class DataTests : GameTest
{
    [Fact]
    public void MainLoadsOneGameDataThatLookupsShareAndChange()
    {
        Main main = Main.Sington();
        Assert.Same(main, Main.Sington());
        Assert.Equal(new[] { "level1", "level2", "level3" }, main.GetKeysBySchema("LevelData").GetRange(0, 3));
        Assert.Equal("level2", main.GetNowLevelData(2).Key);
        Assert.Null(main.GetNowLevelData(999));
        int money = main.GetUserData().money;
        main.SpendCash(100);
        Assert.Equal(money - 100, main.GetUserData().money);
    }
}
