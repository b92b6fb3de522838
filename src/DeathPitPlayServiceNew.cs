using UnityEngine;

/// <summary>
/// Persistent Play Games front end: sign-in, achievements and the per-level leaderboards. The ids
/// are the ones the Play console assigned, set on the component.
/// </summary>
public class DeathPitPlayServiceNew : MonoBehaviour
{
	public static DeathPitPlayServiceNew Instances;

	// Index i is AchievementManager's achievement i.
	public string[] AchievementIds;

	// One leaderboard a level: index 0 is Level_1.
	public string[] LeaderBoardIds;

	public string CurrentLeaderBoardId;

	void Awake ()
	{
		Instances = this;
		DontDestroyOnLoad (gameObject);
		GooglePlayConnection.ActionPlayerConnected -= OnPlayerConnected;
		GooglePlayConnection.ActionPlayerConnected += OnPlayerConnected;
	}

	static bool IsConnected ()
	{
		return GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED;
	}

	public void ConncetButtonPress ()
	{
		if (!IsConnected ()) {
			GooglePlayConnection.instance.connect ();
		}
	}

	public void showAchievementsUI ()
	{
		if (IsConnected ()) {
			GooglePlayManager.instance.ShowAchievementsUI ();
		}
	}

	public void showLeaderBoardsUI ()
	{
		if (IsConnected ()) {
			GooglePlayManager.instance.ShowLeaderBoardsUI ();
		}
	}

	/// <summary>
	/// Unlocks the achievement and marks it reported under "AchivSubmitStat_index". Signed out,
	/// nothing is marked, so AchievementManager reports it again on its next check.
	/// </summary>
	public void reportAchievement (int index)
	{
		if (!IsConnected () || AchievementIds == null || index < 0 || index >= AchievementIds.Length) {
			return;
		}
		GooglePlayManager.instance.UnlockAchievementById (AchievementIds [index]);
		PlayerPrefs.SetInt ("AchivSubmitStat_" + index, 1);
	}

	public void AssignLBForCurrLevel ()
	{
		int index = gameplayGUIBtns.CurrLevelNo - 1;
		if (LeaderBoardIds != null && index >= 0 && index < LeaderBoardIds.Length) {
			CurrentLeaderBoardId = LeaderBoardIds [index];
		}
	}

	public void submitScore ()
	{
		GooglePlayManager.instance.SubmitScoreById (CurrentLeaderBoardId, (long)coillisiontest.LeadrBord_Scor);
		coillisiontest.HighScoreYesButtPres = false;
	}

	/// <summary>
	/// A score that waited for the sign-in that SubmitScoreToLB asked for is submitted now.
	/// </summary>
	static void OnPlayerConnected ()
	{
		if (coillisiontest.HighScoreYesButtPres && Instances != null) {
			Instances.submitScore ();
		}
	}
}
