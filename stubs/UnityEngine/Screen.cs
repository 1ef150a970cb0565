// Stand-in for Unity's engine: UnityEngine.Screen: the screen size, settable by the host and tests.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        internal static void Reset() { width = 1280; height = 720; }
    }
}
