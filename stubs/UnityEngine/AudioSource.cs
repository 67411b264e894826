// Stand-in of the Unity engine: a sound source; nothing is heard here.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
        }
    }
}
