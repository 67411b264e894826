// Stand-in of the Unity engine: a camera; a ray through any screen point leaves along its forward.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return GameObject.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = transform.position, direction = transform.forward };
        }
    }
}
