// Stand-in for Unity's engine: Rigidbody, its settings kept and forces recorded (no physics simulation runs).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool useGravity = true;
        public float mass = 1f;

        /// <summary>Every force given to AddForce, in order, for the host and tests to read.</summary>
        public readonly List<Vector3> addedForces = new List<Vector3>();

        public void AddForce(Vector3 force) { addedForces.Add(force); }
    }
}
