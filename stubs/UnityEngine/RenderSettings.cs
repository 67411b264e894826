// Stand-in of the Unity engine: the scene's sky and ambient light.
namespace UnityEngine
{
    public static class RenderSettings
    {
        public static Material skybox;
        public static Color ambientLight;
    }
}
