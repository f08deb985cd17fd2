using UnityEngine;

/// <summary>
/// LoadScene opens the loading scene; the Loading component there then loads the waiting scene.
/// </summary>
public class Loading : MonoBehaviour
{
    public static string nextScene;

    public static void LoadScene(string scene, string loadingScene)
    {
        nextScene = scene;
        Application.LoadLevel(loadingScene);
    }

    // The loading scene shows for one frame before the waiting scene replaces it.
    void Update()
    {
        Application.LoadLevel(nextScene);
    }
}
