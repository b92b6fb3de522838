// Stand-in for Unity's engine: the immediate-mode GUI (GUI, GUIStyle, GUIUtility), whose buttons answer the host's mouse.
namespace UnityEngine
{
    public class GUIStyle
    {
        public static GUIStyle none { get { return new GUIStyle(); } }
    }

    public static class GUI
    {
        static Color tint = Color.white;
        static Matrix4x4 transform = Matrix4x4.identity;
        static int frame = -1;

        /// <summary>The tint of what is drawn next; white again at each new frame.</summary>
        public static Color color
        {
            get { Begin(); return tint; }
            set { Begin(); tint = value; }
        }

        /// <summary>The transform of what is drawn next (GUIUtility.RotateAroundPivot adds to it); identity again each frame.</summary>
        public static Matrix4x4 matrix
        {
            get { Begin(); return transform; }
            set { Begin(); transform = value; }
        }

        /// <summary>A new frame starts with the GUI state fresh, as each OnGUI starts in Unity.</summary>
        static void Begin()
        {
            if (frame == Time.frameCount) return;
            frame = Time.frameCount;
            tint = Color.white;
            transform = Matrix4x4.identity;
        }

        /// <summary>True when the left mouse button went down this frame with the pointer inside the rect.</summary>
        public static bool Button(Rect position, string text) { return Pressed(position, Input.GetMouseButtonDown(0)); }

        /// <summary>True in every frame the left mouse button is held with the pointer inside the rect.</summary>
        public static bool RepeatButton(Rect position, Texture image, GUIStyle style) { return Pressed(position, Input.GetMouseButton(0)); }

        /// <summary>Nothing is drawn here.</summary>
        public static void DrawTexture(Rect position, Texture image) { }

        /// <summary>The pointer in GUI coordinates (y down from the top), taken back through GUI.matrix, inside the rect.</summary>
        static bool Pressed(Rect position, bool button)
        {
            if (!button) return false;
            Vector3 mouse = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0f);
            Vector3 local = matrix.inverse.MultiplyPoint3x4(mouse);
            return position.Contains(new Vector2(local.x, local.y));
        }

        internal static void Reset() { frame = -1; }
    }

    public static class GUIUtility
    {
        /// <summary>Rotates what is drawn next by angle degrees around the pivot (GUI coordinates).</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            Vector3 pivot = new Vector3(pivotPoint.x, pivotPoint.y, 0f);
            GUI.matrix = Matrix4x4.TRS(pivot, Quaternion.Euler(0f, 0f, angle), Vector3.one)
                * Matrix4x4.TRS(-pivot, Quaternion.identity, Vector3.one) * GUI.matrix;
        }
    }
}
