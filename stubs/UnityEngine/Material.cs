// Stand-in of the Unity engine: a material asset, such as a sky.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
