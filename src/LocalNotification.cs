using UnityEngine;

/// <summary>
/// Persistent reminder: schedules the game's local notification when coillisiontest.setNotification
/// asks for it, once until once is cleared again (the menu and each level clear it). A new reminder
/// replaces the one scheduled before.
/// </summary>
public class LocalNotification : MonoBehaviour
{
	public static bool once;

	public string Title;

	public string Message;

	// Two days.
	public int DelaySeconds = 172800;

	// The id the notification service gave the last reminder; 0 when none is scheduled.
	public int NotificationId;

	void Awake ()
	{
		DontDestroyOnLoad (gameObject);
	}

	void Update ()
	{
		if (coillisiontest.setNotification && !once) {
			once = true;
			if (NotificationId != 0) {
				AndroidNotificationManager.instance.CancelLocalNotification (NotificationId);
			}
			NotificationId = AndroidNotificationManager.instance.ScheduleLocalNotification (Title, Message, DelaySeconds);
		}
	}
}
