// Stand-in for Unity's engine: Collision, what OnCollisionEnter is told about the other side of a contact.
namespace UnityEngine
{
    public class Collision
    {
        /// <summary>The host makes one for the collider that was touched, when it sends a collision message.</summary>
        public Collision(Collider other) { collider = other; }

        public Collider collider { get; }
    }
}
