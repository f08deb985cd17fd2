// Stand-in for Unity's Mathf (the engine does not run here).
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
    }
}
