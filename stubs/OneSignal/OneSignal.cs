// Stand-in for the OneSignal push SDK: Init keeps the app id, project number and handler; SendTag keeps each tag.
using System.Collections.Generic;

public class OneSignal
{
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

    public static string AppId;
    public static string GoogleProjectNumber;

    /// <summary>The handler given to Init; a test calls it to deliver a notification.</summary>
    public static NotificationReceived Handler;

    /// <summary>Tags sent, by name; a tag sent again keeps its last value.</summary>
    public static readonly Dictionary<string, string> Tags = new Dictionary<string, string>();

    public static void Init(string appId, string googleProjectNumber, NotificationReceived inNotificationDelegate)
    {
        AppId = appId;
        GoogleProjectNumber = googleProjectNumber;
        Handler = inNotificationDelegate;
    }

    public static void SendTag(string tagName, string tagValue)
    {
        Tags[tagName] = tagValue;
    }

    public static void Reset()
    {
        AppId = null;
        GoogleProjectNumber = null;
        Handler = null;
        Tags.Clear();
    }
}
