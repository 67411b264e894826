// Stand-in of the Unity engine: a scene object with its components, and the finds over the scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Awake waits for the host's next frame here, whereas Unity calls it within AddComponent
        /// on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found) return found;
            }
            return default(T);
        }

        /// <summary>
        /// A message with no receiving method passes silently here, whereas Unity by default logs
        /// an error.
        /// </summary>
        public void SendMessage(string message, object value)
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
            {
                b.Call(message, value);
            }
        }

        public static GameObject Find(string name)
        {
            return Live().FirstOrDefault(g => g.name == name);
        }

        /// <summary>
        /// Any tag string matches here, whereas Unity throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            return Live().FirstOrDefault(g => g.tag == tag);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Live().Where(g => g.tag == tag).ToArray();
        }

        internal static IEnumerable<GameObject> Live()
        {
            return all.ToArray().Where(g => g.activeInHierarchy);
        }

        internal void Remove()
        {
            if (destroyed) return;
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Remove();
            }
            destroyed = true;
            foreach (Component c in components)
            {
                c.destroyed = true;
            }
            transform.parent = null;
            all.Remove(this);
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.parent = parent;
            copy.transform.local = transform.local;
            copy.transform.rotation = transform.rotation;
            foreach (Component c in components.Where(c => !(c is Transform)))
            {
                Component k = c.Clone();
                k.gameObject = copy;
                copy.components.Add(k);
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }
    }
}
