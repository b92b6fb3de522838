using UnityEngine;

/// <summary>
/// Persistent AdMob front end for the level-start interstitial. None is shown once ads are removed.
/// </summary>
public class DeathPit_AndroidGoogleAds : MonoBehaviour
{
	public static DeathPit_AndroidGoogleAds instance;

	// The interstitial ad unit id that AdMob assigned.
	public string InterstitialUnitId;

	void Awake ()
	{
		instance = this;
		DontDestroyOnLoad (gameObject);
		AndroidAdMobController.instance.Init (InterstitialUnitId);
	}

	/// <summary>
	/// Loads an interstitial and shows it as soon as it is loaded.
	/// </summary>
	public void StartInterstitialAd ()
	{
		if (!gameplayGUIBtns.No_Ads) {
			AndroidAdMobController.instance.StartInterstitialAd ();
		}
	}

	public void LoadInterstitialAd ()
	{
		if (!gameplayGUIBtns.No_Ads) {
			AndroidAdMobController.instance.LoadInterstitialAd ();
		}
	}
}
