// Stand-in for Unity's Time: engine time, advanced by EngineHost.RunFrame.
namespace UnityEngine
{
    public static class Time
    {
        internal static double exactTime;

        public static float time
        {
            get { return (float)exactTime; }
        }

        public static float deltaTime { get; internal set; }
    }
}
