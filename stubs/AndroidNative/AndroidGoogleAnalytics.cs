// Stand-in for the Android Native plugin's Google Analytics client: records tracking starts, screen views and events.
using System.Collections.Generic;

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
    public static int TrackingStarts;

    /// <summary>Screen names sent with SendView, in order.</summary>
    public static readonly List<string> Views = new List<string>();

    /// <summary>Events sent with SendEvent, in order, each as { category, action, label }.</summary>
    public static readonly List<string[]> Events = new List<string[]>();

    public void StartTracking()
    {
        TrackingStarts++;
    }

    public void SendView(string screenName)
    {
        Views.Add(screenName);
    }

    public void SendEvent(string category, string action, string label)
    {
        Events.Add(new[] { category, action, label });
    }

    public static void Reset()
    {
        TrackingStarts = 0;
        Views.Clear();
        Events.Clear();
    }
}
