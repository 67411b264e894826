// Stand-in of the Unity engine: a text on the user interface.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
