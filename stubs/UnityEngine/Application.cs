// Stand-in of the Unity engine: scene loading and the platform, which is the host's setting.
namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform;

        public static int loadedLevel { get; internal set; }

        public static string loadedLevelName { get; internal set; }

        // The scene is loaded at the start of the next frame.
        public static void LoadLevel(string name)
        {
            Host.Load(name);
        }

        public static void LoadLevel(int index)
        {
            Host.Load(Host.SceneName(index));
        }
    }
}
