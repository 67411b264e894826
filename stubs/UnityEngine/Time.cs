// Stand-in of the Unity engine: the frame's time step, scaled by timeScale.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }
    }
}
