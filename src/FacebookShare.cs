/*
 * Posts a store link to a Facebook feed and handles the result. A share started from FBLogin can
 * give a one-time reward of 200 diamonds. ShareonFbMenu shares without that reward, and
 * ShareonFbGameplay adds the level number and best time. All three share the same HandleResult
 * callback.
 */
using UnityEngine;
using Facebook.Unity;

public class FacebookShare : MonoBehaviour {

	public static FacebookShare instance;

	//Share on Fb Code
	public bool IsAuntificated;
	public bool inMenu;

	void Start () {
		instance = this;
		// Initialises the SDK with no callbacks, so nothing here waits for initialisation to
		// finish.
		FB.Init(null , null , null);
	}

	public void FBLogin() {
			// inMenu marks this share as eligible for the reward. HandleResult clears it once that
			// reward path has run.
			inMenu = true;
			FB.FeedShare (
				string.Empty,
				new System.Uri ("https://play.google.com/store/apps/details?id=com.dorrotecgames.deathpit"),
				"Death Pit",
				"DorroTec Games Pvt Ltd",
				string.Empty,
				new System.Uri ("http://dorrotec.example/wp-content/uploads/2016/01/DeathPit.png"),
				string.Empty,
				HandleResult);
	}

	/// <summary>
	/// A null result, an error or a cancel does nothing. Only a non-empty RawResult counts as
	/// success.
	/// </summary>
	protected  void HandleResult(IResult result) {
		if (result == null) {
			return;
		}
		if (!string.IsNullOrEmpty (result.Error)) {
		} else {
			if (result.Cancelled) {

			} else if (!string.IsNullOrEmpty (result.RawResult)) {
					IsAuntificated = true;
					if (inMenu) {
						RewardDiamonds_FB ();
						inMenu = false;
					}
			
			} else {
			}
		}
	}
	void RewardDiamonds_FB(){
		// "FirstTimFbReward" guards the reward, so it is paid once per saved profile.
		if (PlayerPrefs.GetInt ("FirstTimFbReward") == 0) {
			Debug.Log("Coins Reward Fb");
			AddCoins_FB ();
			if (Application.loadedLevelName == "ComicStoryNew") {
				New_worldSelection.EnableDiamondCountTween ();
			}
			PlayerPrefs.SetInt ("FirstTimFbReward", 1);
		}
	}
	void AddCoins_FB(){
		int diamonds = PlayerPrefs.GetInt("Total_Diamond");
		// The reward adds to the stored total; for example, 50 becomes 250.
		diamonds += 200;
		PlayerPrefs.SetInt ("Total_Diamond", diamonds);

	}
	public void ShareonFbMenu() {
		inMenu = false;
		FB.FeedShare (
			string.Empty,
			new System.Uri ("https://play.google.com/store/apps/details?id=com.dorrotecgames.deathpit"),
			"Death Pit",
			"DorroTec Games Pvt Ltd",
			string.Empty,
			new System.Uri ("http://dorrotec.example/wp-content/uploads/2016/01/DeathPit.png"),
			string.Empty,
			HandleResult);
	}

	/// <summary>
	/// This method leaves inMenu unchanged.
	/// </summary>
	public void ShareonFbGameplay() {
			FB.FeedShare (
				string.Empty,
				new System.Uri ("https://play.google.com/store/apps/details?id=com.dorrotecgames.deathpit"),
				"Death Pit",
				"DorroTec Games Pvt Ltd",
				"Hey guys, Try to beat my new best time of " + coillisiontest.LC_HighScore.ToString("F2") + "  Sec in Level " + gameplayGUIBtns.CurrLevelNo + ".",
				new System.Uri ("http://dorrotec.example/wp-content/uploads/2016/01/DeathPit.png"),
				string.Empty,
				HandleResult);
	}
}
