// Stand-in for Unity's Coroutine handle (the engine does not run here).
namespace UnityEngine
{
    public sealed class Coroutine
    {
    }
}
