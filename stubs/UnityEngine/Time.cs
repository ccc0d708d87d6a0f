// Stand-in for the Unity engine (UnityEngine): Time (simulated: each frame advances 1/60 s times timeScale).
namespace UnityEngine
{
    public sealed class Time
    {
        internal const double FrameLength = 1.0 / 60.0;

        internal static double s_time;
        internal static double s_realtime;
        internal static float s_deltaTime;
        internal static float s_timeScale = 1f;
        internal static float s_fixedDeltaTime = 0.02f;
        internal static bool s_inFixedStep;

        public static float time { get { return (float)s_time; } }
        public static float deltaTime { get { return s_inFixedStep ? s_fixedDeltaTime : s_deltaTime; } }
        /// <summary>
        /// Here this is the raw frame delta, while Unity smooths it over several frames.
        /// </summary>
        public static float smoothDeltaTime { get { return s_deltaTime; } }
        public static float realtimeSinceStartup { get { return (float)s_realtime; } }
        public static float timeScale { get { return s_timeScale; } set { s_timeScale = value; } }
        public static float fixedDeltaTime { get { return s_fixedDeltaTime; } set { s_fixedDeltaTime = value; } }

        internal static void Reset()
        {
            s_time = 0;
            s_realtime = 0;
            s_deltaTime = 0f;
            s_timeScale = 1f;
            s_fixedDeltaTime = 0.02f;
            s_inFixedStep = false;
        }
    }
}
