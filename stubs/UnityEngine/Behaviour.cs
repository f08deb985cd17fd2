// Stand-in for Unity's Behaviour (the engine does not run here): a component that can be enabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;
    }
}
