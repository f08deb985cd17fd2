// Stand-in for Unity's Input (the engine does not run here): keys pressed through Host.PressKey are down for one frame.
namespace UnityEngine
{
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Host.keysDown.Contains(key);
        }
    }
}
