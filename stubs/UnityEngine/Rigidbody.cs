// Stand-in for Unity's Rigidbody (physics is not rebuilt): the velocity the host gives it.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }
}
