using UnityEngine;

/// <summary>
/// Persistent cloud save: one Play Games snapshot holding the encoded stars ("Cloud_StarsForLvls",
/// written by coillisiontest) and the diamond total, as "stars|diamonds". Signed out, it signs in
/// first and saves once connected.
/// </summary>
public class CloudSaveNew : MonoBehaviour
{
	public static CloudSaveNew Instance;

	public string SnapshotName = "CloudSave";

	static bool savePending;

	void Awake ()
	{
		Instance = this;
		DontDestroyOnLoad (gameObject);
		GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
		GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
	}

	public void DirectSaveToCloud ()
	{
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			SaveSnapshot ();
		} else {
			savePending = true;
			GooglePlayConnection.instance.connect ();
		}
	}

	void SaveSnapshot ()
	{
		savePending = false;
		string data = PlayerPrefs.GetString ("Cloud_StarsForLvls") + "|" + PlayerPrefs.GetInt ("Total_Diamond");
		GooglePlaySavedGamesManager.instance.CreateNewSnapshot (SnapshotName, "Stars and diamonds", data);
	}

	static void OnPlayerConnected ()
	{
		if (savePending && Instance != null) {
			Instance.SaveSnapshot ();
		}
	}
}
