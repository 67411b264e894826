// Stand-in of the Unity engine: the device's input, which the host sets.
namespace UnityEngine
{
    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 acceleration;

        public static bool GetKeyUp(KeyCode key)
        {
            return Host.released.Contains(key);
        }
    }
}
