// Stand-in for Unity's engine: Screen, its size set by the host.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;

        internal static void Reset()
        {
            width = 1280;
            height = 720;
        }
    }
}
