// Stand-in for Unity's engine: Time, set by the engine each frame from the host's frame time.
namespace UnityEngine
{
    public static class Time
    {
        static double scaledTime;
        static double realTime;

        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get { return (float)scaledTime; } }
        public static double timeAsDouble { get { return scaledTime; } }
        public static float realtimeSinceStartup { get { return (float)realTime; } }
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            deltaTime = dt * timeScale;
            scaledTime += deltaTime;
            realTime += dt;
            frameCount++;
        }

        internal static void Reset()
        {
            scaledTime = realTime = 0;
            timeScale = 1f;
            deltaTime = unscaledDeltaTime = 0f;
            frameCount = 0;
        }
    }
}
