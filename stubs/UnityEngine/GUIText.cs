// Stand-in for Unity's engine: GUIText, a text shown on the screen (kept, never drawn).
namespace UnityEngine
{
    public sealed class GUIText : Behaviour
    {
    }
}
