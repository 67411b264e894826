// Stand-in of the Unity engine: a button on the user interface; the host presses it by calling its handler.
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
    }
}
