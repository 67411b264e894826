// Stand-in of the Unity engine: a collider; Physics.RaycastAll takes it as a sphere of radius 0.5.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
