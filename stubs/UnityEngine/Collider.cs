// Stand-in for Unity's engine: Collider and BoxCollider, the boxes that Physics.Raycast tests against.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        /// <summary>The world box (axis-aligned, rotation not applied): a unit box at the object, scaled.</summary>
        internal virtual void WorldBox(out Vector3 center, out Vector3 size)
        {
            center = transform.position;
            size = Abs(transform.lossyScale);
        }

        internal static Vector3 Abs(Vector3 v) { return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z)); }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override void WorldBox(out Vector3 worldCenter, out Vector3 worldSize)
        {
            Vector3 scale = transform.lossyScale;
            worldCenter = transform.position + Vector3.Scale(center, scale);
            worldSize = Abs(Vector3.Scale(size, scale));
        }
    }
}
