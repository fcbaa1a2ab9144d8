// Stand-in for Unity's Random.
namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        /// <summary>A float between min and max, both included.</summary>
        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
        }
    }
}
