// Stand-in of the Unity engine: the handheld device; it does not vibrate here.
namespace UnityEngine
{
    public static class Handheld
    {
        public static void Vibrate()
        {
        }
    }
}
