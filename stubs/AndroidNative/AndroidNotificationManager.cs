// Stand-in for the Android Native plugin's local notifications: schedules and cancels, recorded with their ids.
using System.Collections.Generic;

public class AN_LocalNotification
{
    public int id;
    public string title;
    public string message;
    public int seconds;
    public bool cancelled;
}

public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager>
{
    /// <summary>Every notification scheduled, in order; a cancelled one is kept and marked.</summary>
    public static readonly List<AN_LocalNotification> Scheduled = new List<AN_LocalNotification>();

    /// <summary>Schedules a notification to fire after the given seconds and returns the id it was given.</summary>
    public int ScheduleLocalNotification(string title, string message, int seconds)
    {
        AN_LocalNotification n = new AN_LocalNotification { id = Scheduled.Count + 1, title = title, message = message, seconds = seconds };
        Scheduled.Add(n);
        return n.id;
    }

    public void CancelLocalNotification(int id)
    {
        foreach (AN_LocalNotification n in Scheduled)
            if (n.id == id)
                n.cancelled = true;
    }

    public static void Reset()
    {
        Scheduled.Clear();
    }
}
