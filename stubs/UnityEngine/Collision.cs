// Stand-in for Unity's engine: Collision, what OnCollisionEnter is told about the other side of a contact.
namespace UnityEngine
{
    public class Collision
    {
        /// <summary>The host makes one for the collider that was touched, when it sends a collision message.</summary>
        public Collision(Collider other) { collider = other; }

        public Collider collider { get; }
        public GameObject gameObject { get { return collider != null ? collider.gameObject : null; } }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.GetComponent<Rigidbody>() : null; } }
    }
}
