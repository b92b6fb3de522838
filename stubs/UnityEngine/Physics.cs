// Stand-in for Unity's engine: Physics.Raycast, a real ray test against the boxes of the live colliders.
namespace UnityEngine
{
    public static class Physics
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        }

        /// <summary>
        /// The nearest hit within maxDistance on an enabled collider of an active object whose layer is in
        /// layerMask; as in Unity, a collider that the ray starts inside is not hit.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default(RaycastHit);
            Vector3 dir = direction.normalized;
            bool found = false;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 center, size;
                c.WorldBox(out center, out size);
                float distance;
                Vector3 normal;
                if (!HitBox(origin, dir, center - size * 0.5f, center + size * 0.5f, out distance, out normal)) continue;
                if (distance > maxDistance || (found && distance >= hitInfo.distance)) continue;
                hitInfo = new RaycastHit { point = origin + dir * distance, normal = normal, distance = distance, collider = c };
                found = true;
            }
            return found;
        }

        /// <summary>Slab test of a ray against an axis-aligned box: the distance and face normal where it enters.</summary>
        static bool HitBox(Vector3 origin, Vector3 dir, Vector3 min, Vector3 max, out float enter, out Vector3 normal)
        {
            enter = float.NegativeInfinity;
            float exit = float.PositiveInfinity;
            normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(dir[i]) < 1e-9f)
                {
                    if (origin[i] < min[i] || origin[i] > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - origin[i]) / dir[i];
                float t2 = (max[i] - origin[i]) / dir[i];
                if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
                if (t1 > enter)
                {
                    enter = t1;
                    normal = Vector3.zero;
                    normal[i] = dir[i] > 0f ? -1f : 1f;
                }
                if (t2 < exit) exit = t2;
                if (enter > exit) return false;
            }
            return enter >= 0f;
        }
    }
}
