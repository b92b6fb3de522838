// Stand-in for Unity's engine: Time, set by the engine each frame from the host's frame time.
namespace UnityEngine
{
    public static class Time
    {
        static double scaledTime;

        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get { return (float)scaledTime; } }
        public static double timeAsDouble { get { return scaledTime; } }
        public static int frameCount { get; private set; }

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            // No cap here: Unity keeps deltaTime at or below Time.maximumDeltaTime.
            deltaTime = dt * timeScale;
            scaledTime += deltaTime;
            frameCount++;
        }

        internal static void Reset()
        {
            scaledTime = 0;
            timeScale = 1f;
            deltaTime = unscaledDeltaTime = 0f;
            frameCount = 0;
        }
    }
}
