/*
 * Answers the exit dialog: Yes quits the application, No destroys the dialog, and ShowMoreGame
 * opens the more-games screen before destroying it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitGame : MonoBehaviour
{
    void Start () {
	}

    public void Yes()
    {
        Application.Quit();
        Debug.Log("Application.Quit ();");
    }

    public void No()
    {
        Destroy(gameObject);
    }

    public void ShowMoreGame()
    {
        WelbeVel.Common.Singleton<WelbeVel.MoreGames.MoreGamesManager>.GetInstance().Show();
        Destroy(gameObject);
    }

}
