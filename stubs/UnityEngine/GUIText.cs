// Stand-in for Unity's engine: GUIText, a text shown on the screen (kept, never drawn).
namespace UnityEngine
{
    public sealed class GUIText : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }
}
