// Stand-in of the Unity engine: a contact that the host delivers where physics would.
using System.Linq;

namespace UnityEngine
{
    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts;

        public Collision(Collider collider, params Vector3[] points)
        {
            this.collider = collider;
            contacts = points.Select(p => new ContactPoint { point = p }).ToArray();
        }

        public GameObject gameObject { get { return collider.gameObject; } }

        public Transform transform { get { return collider.transform; } }
    }
}
