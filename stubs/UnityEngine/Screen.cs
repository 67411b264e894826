// Stand-in of the Unity engine: the screen's size in pixels.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1280, height = 720;
    }
}
