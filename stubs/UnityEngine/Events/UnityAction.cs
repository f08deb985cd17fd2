// Stand-in for Unity's UnityAction (the engine does not run here).
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
