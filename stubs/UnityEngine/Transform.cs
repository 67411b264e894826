// Stand-in of the Unity engine: position, rotation and the parent and children of a GameObject.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        internal Vector3 local;
        Transform up;
        public Quaternion rotation = Quaternion.identity;

        // A child moves with its parent; the parent's rotation is left aside.
        public Vector3 position
        {
            get { return up == null ? local : up.position + local; }
            set { local = up == null ? value : value - up.position; }
        }

        public Transform parent
        {
            get { return up; }
            set
            {
                Vector3 p = position;
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
                position = p;
            }
        }

        public Vector3 forward { get { return rotation.forward; } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform Find(string name)
        {
            return children.FirstOrDefault(c => c.gameObject.name == name);
        }

        public void Rotate(float x, float y, float z)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(x, y, z);
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float length = Vector3.Distance(target.position, position);
            if (length == 0) return;
            rotation.eulerAngles = new Vector3((float)(-Math.Asin(d.y / length) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
        }
    }
}
