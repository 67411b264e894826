// Stand-in of the Unity engine: a part of a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        // The engine's own work on this component in each frame.
        internal virtual void Step()
        {
        }

        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }
}
