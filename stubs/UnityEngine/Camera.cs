// Stand-in for Unity's engine: Camera, its lens settings and ScreenPointToRay as a plain pinhole projection.
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        float? aspectSet;

        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;

        /// <summary>Width over height: the screen's, unless a script set it.</summary>
        public float aspect
        {
            get { return aspectSet ?? (Screen.height > 0 ? (float)Screen.width / Screen.height : 1f); }
            set { aspectSet = value; }
        }

        /// <summary>
        /// The ray from the camera through a screen point (pixels, y up from the bottom): it starts on the
        /// near plane and goes out through the point of the view that the field of view spans.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float nx = Screen.width > 0 ? 2f * position.x / Screen.width - 1f : 0f;
            float ny = Screen.height > 0 ? 2f * position.y / Screen.height - 1f : 0f;
            Quaternion r = transform.rotation;
            if (orthographic)
            {
                Vector3 offset = new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, nearClipPlane);
                return new Ray(transform.position + r * offset, r * Vector3.forward);
            }
            float tanHalf = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            Vector3 dir = new Vector3(nx * tanHalf * aspect, ny * tanHalf, 1f);
            return new Ray(transform.position + r * (dir * nearClipPlane), r * dir);
        }
    }
}
