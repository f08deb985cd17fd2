/*
 * Tests the Escape prompt: Esc presses Escape, runs a frame and finds the object named ExitGame,
 * and Click presses one of its child buttons by name. The prompt is expected in Garage but not in
 * Loading or ingame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using M = WelbeVel.Common.Singleton<WelbeVel.MoreGames.MoreGamesManager>;

public class ExitGameTests : GameTest
{
    static GameObject Esc()
    {
        Host.PressKey(KeyCode.Escape); Host.RunFrames(1);
        return GameObject.Find("ExitGame");
    }

    static void Click(string b)
    {
        Esc().transform.Find(b).GetComponent<Button>().onClick.Invoke();
        Host.RunFrames(1);
    }

    [Fact]
    public void EscapeOpensOnePromptWhoseButtonsWork()
    {
        Main.Sington();
        Application.LoadLevel("Garage");
        // The more-games singleton outlives each test's reset, so its flag is cleared before the
        // More click is checked.
        M.GetInstance().shown = false;
        Assert.NotNull(Esc().GetComponent<ExitGame>());
        Click("No");
        Assert.Null(GameObject.Find("ExitGame"));
        Click("More");
        Assert.True(M.GetInstance().shown);
        Assert.Null(GameObject.Find("ExitGame"));
        Click("Yes");
        Assert.True(Host.quitRequested);
    }

    [Fact]
    public void NoPromptWhileLoadingOrInGame()
    {
        Main.Sington();
        foreach (var s in new[] { "Loading", "ingame" })
        {
            Application.LoadLevel(s);
            Assert.Null(Esc());
        }
    }
}
