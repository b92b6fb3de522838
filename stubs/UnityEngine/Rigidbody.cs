// Stand-in for Unity's engine: Rigidbody, its settings kept (no physics simulation runs).
namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool useGravity = true;
    }
}
