// Stand-in for Unity's engine: KeyCode, the keys and mouse buttons with Unity's names and numbers.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27, B = 98, G = 103, L = 108, M = 109, Q = 113, R = 114, Delete = 127, Keypad0 = 256, Keypad1 = 257,
        Keypad2 = 258, Keypad8 = 264, Keypad9 = 265, RightArrow = 275, Home = 278, End = 279, Mouse0 = 323,
    }
}
