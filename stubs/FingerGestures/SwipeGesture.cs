// Stand-in for FingerGestures: SwipeGesture, the swipe that the "OnSwipe" message carries.
public class SwipeGesture
{
    public SwipeGesture(FingerGestures.SwipeDirection direction) { Direction = direction; }

    /// <summary>Which way the finger moved; set by whoever delivers the swipe (the host).</summary>
    public FingerGestures.SwipeDirection Direction { get; set; }
}
