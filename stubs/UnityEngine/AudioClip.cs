// Stand-in of the Unity engine: a sound asset.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
