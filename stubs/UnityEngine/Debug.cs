// Stand-in for Unity's Debug (the engine does not run here): messages go to Host.log.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Host.log.Add("" + message);
        }

        public static void LogError(object message)
        {
            Host.log.Add("Error: " + message);
        }
    }
}
