// Stand-in for Unity's Application (the engine does not run here): scene loading and quitting go to Host.
namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Destroys the scene's objects (not the DontDestroyOnLoad ones) and builds the named scene.</summary>
        public static void LoadLevel(string name)
        {
            Host.LoadScene(name);
        }

        public static void Quit()
        {
            Host.quitRequested = true;
        }
    }
}
