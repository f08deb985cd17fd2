// Stand-in for Unity's Collider (physics is not rebuilt): the host sends OnTriggerEnter/Exit with it itself.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
    }
}
