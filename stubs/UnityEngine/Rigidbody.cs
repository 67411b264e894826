// Stand-in of the Unity engine: a body that moves by its velocity; forces are not simulated beyond that.
namespace UnityEngine
{
    public enum ForceMode { Impulse }

    public class Rigidbody : Component
    {
        bool kinematic;
        public Vector3 velocity;

        // A body made kinematic loses its velocity.
        public bool isKinematic
        {
            get { return kinematic; }
            set
            {
                kinematic = value;
                if (value) velocity = new Vector3();
            }
        }

        // An impulse on a body of mass 1.
        public void AddForce(Vector3 force, ForceMode mode)
        {
            velocity = velocity + force;
        }

        internal override void Step()
        {
            if (!kinematic) transform.position = transform.position + velocity * Time.deltaTime;
        }
    }
}
