// Stand-in of the Unity engine: the root of a user interface.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }
}
