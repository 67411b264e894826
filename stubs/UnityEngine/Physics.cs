// Stand-in of the Unity engine: rays against the colliders, each taken as a sphere of radius 0.5.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        internal Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Vector3 point, normal;
        public float distance;
    }

    public static class Physics
    {
        // Every collider the ray meets, in no set order.
        public static RaycastHit[] RaycastAll(Ray ray)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            Vector3 d = ray.direction.normalized;
            foreach (Collider c in GameObject.Live().SelectMany(g => g.components.OfType<Collider>()))
            {
                Vector3 m = ray.origin - c.transform.position;
                float b = Dot(m, d), disc = b * b - Dot(m, m) + 0.25f;
                if (disc < 0) continue;
                float t = -b - (float)Math.Sqrt(disc);
                if (t < 0) t = -b + (float)Math.Sqrt(disc);
                if (t < 0) continue;
                Vector3 point = ray.origin + d * t;
                hits.Add(new RaycastHit { point = point, normal = (point - c.transform.position).normalized, distance = t });
            }
            return hits.ToArray();
        }

        static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }
    }
}
