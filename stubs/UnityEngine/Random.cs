// Stand-in for Unity's Random (the engine does not run here).
namespace UnityEngine
{
    public static class Random
    {
        static System.Random source = new System.Random();

        /// <summary>An int from min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            return min >= max ? min : source.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)source.NextDouble() * (max - min);
        }
    }
}
