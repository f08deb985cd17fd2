// Stand-in for Unity's SendMessageOptions (the engine does not run here).
namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }
}
