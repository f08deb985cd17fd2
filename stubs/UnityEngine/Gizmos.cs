// Stand-in for Unity's Gizmos (editor drawing, not rebuilt): draws nothing.
namespace UnityEngine
{
    public static class Gizmos
    {
        public static Color color;

        public static void DrawSphere(Vector3 center, float radius)
        {
        }
    }
}
