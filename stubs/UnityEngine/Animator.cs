// Stand-in of the Unity engine: an animator, which keeps the state last played.
namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public string state { get; private set; }

        public void Play(string stateName)
        {
            state = stateName;
        }
    }
}
