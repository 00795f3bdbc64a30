// Stand-in for Unity's components: no physics is simulated, so nothing moves by itself.
namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component { }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public RigidbodyConstraints constraints;

        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            // Ignores mode and changes velocity at once; Unity applies the force in its next
            // physics step.
            velocity += new Vector3(x, y, z);
        }

        public void AddTorque(Vector3 torque)
        {
            angularVelocity += torque;
        }
    }

    public enum ForceMode { Impulse }

    public enum RigidbodyConstraints { None, FreezeRotation }

    public class Transform
    {
        public Vector3 position;

        public void Translate(Vector3 translation)
        {
            position += translation;
        }
    }
}
