// Stand-in for FingerGestures: the swipe directions, as FingerGestures.SwipeDirection names them.
using System;

public class FingerGestures
{
    [Flags]
    public enum SwipeDirection
    {
        Right = 1 << 0,
        Left = 1 << 1,
        Up = 1 << 2,
        Down = 1 << 3,
        UpperLeftDiagonal = 1 << 4,
        UpperRightDiagonal = 1 << 5,
        LowerRightDiagonal = 1 << 6,
        LowerLeftDiagonal = 1 << 7,
    }
}
