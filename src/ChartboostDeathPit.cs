using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Persistent ad front end. Each Show method plays the cached rewarded video of its location, and
/// a completed video pays by the flag its caller set just before (New_worldSelection.Starvidoads2,
/// Starvidoads3 or Dimondsvido_Ads, gameplayGUIBtns.WatchVideo_forlife or Dimnd_Vidoads). While a
/// video plays, isVideoPlaying and gameplayGUIBtns.Vidoad_stopBg are true.
/// </summary>
public class ChartboostDeathPit : MonoBehaviour
{
	public static ChartboostDeathPit Instance;

	public static bool isVideoPlaying;

	// Set when the player reaches a checkpoint, so the in-game diamonds video is cached.
	public static bool trycache;

	void Awake ()
	{
		Instance = this;
		DontDestroyOnLoad (gameObject);
		// Static handlers, removed before they are added, so a second instance never pays twice.
		Chartboost.didCompleteRewardedVideo -= OnRewardedVideoCompleted;
		Chartboost.didCompleteRewardedVideo += OnRewardedVideoCompleted;
		Chartboost.didDismissRewardedVideo -= OnRewardedVideoDismissed;
		Chartboost.didDismissRewardedVideo += OnRewardedVideoDismissed;
	}

	void Start ()
	{
		Chartboost.cacheRewardedVideo (CBLocation.AdsForStars);
		Chartboost.cacheRewardedVideo (CBLocation.AdsForDiamonds_InMenu);
		Chartboost.cacheRewardedVideo (CBLocation.AdsForLife_InGame);
		Chartboost.cacheRewardedVideo (CBLocation.AdsForDiamonds_InGame);
		Chartboost.cacheInterstitial (CBLocation.LevelComplete);
	}

	void Update ()
	{
		if (trycache) {
			trycache = false;
			Chartboost.cacheRewardedVideo (CBLocation.AdsForDiamonds_InGame);
		}
	}

	public void ShowRewardVideoAd_Forstars ()
	{
		ShowRewardedVideo (CBLocation.AdsForStars);
	}

	public void CacheRewardVideoAd_Forstars ()
	{
		Chartboost.cacheRewardedVideo (CBLocation.AdsForStars);
	}

	public void ShowRewardVideoAd_ForDiamonds_InMenu ()
	{
		ShowRewardedVideo (CBLocation.AdsForDiamonds_InMenu);
	}

	public void CacheRewardVideoAd_ForDiamonds_InMenu ()
	{
		Chartboost.cacheRewardedVideo (CBLocation.AdsForDiamonds_InMenu);
	}

	public void ShowRewardVideoAd_ForLife_InGame ()
	{
		ShowRewardedVideo (CBLocation.AdsForLife_InGame);
	}

	public void CacheRewardVideoAd_ForLife_InGame ()
	{
		Chartboost.cacheRewardedVideo (CBLocation.AdsForLife_InGame);
	}

	public void ShowRewardVideoAd_ForDiamonds_InGame ()
	{
		ShowRewardedVideo (CBLocation.AdsForDiamonds_InGame);
	}

	public void CacheRewardVideoAd_ForDiamonds_InGame ()
	{
		Chartboost.cacheRewardedVideo (CBLocation.AdsForDiamonds_InGame);
	}

	public void ShowInterstitialforLevelComplete ()
	{
		Chartboost.showInterstitial (CBLocation.LevelComplete);
	}

	public void CacheInterstitialforLevelComplete ()
	{
		Chartboost.cacheInterstitial (CBLocation.LevelComplete);
	}

	/// <summary>
	/// With no video cached nothing plays, and the caller's flag is cleared so a later video does
	/// not pay for it.
	/// </summary>
	void ShowRewardedVideo (CBLocation location)
	{
		if (Chartboost.hasRewardedVideo (location)) {
			isVideoPlaying = true;
			gameplayGUIBtns.Vidoad_stopBg = true;
			Chartboost.showRewardedVideo (location);
		} else {
			ClearFlags (location);
		}
	}

	static void OnRewardedVideoCompleted (CBLocation location, int reward)
	{
		if (location == CBLocation.AdsForStars) {
			if (New_worldSelection.Starvidoads2) {
				PlayerPrefs.SetInt ("starrewardedforads2wrld", PlayerPrefs.GetInt ("starrewardedforads2wrld") + reward);
			} else if (New_worldSelection.Starvidoads3) {
				PlayerPrefs.SetInt ("starrewardedforads3wrld", PlayerPrefs.GetInt ("starrewardedforads3wrld") + reward);
			}
			CollectStars.UpdateStarCount = true;
		} else if (location == CBLocation.AdsForDiamonds_InMenu && New_worldSelection.Dimondsvido_Ads) {
			PlayerPrefs.SetInt ("Total_Diamond", PlayerPrefs.GetInt ("Total_Diamond") + reward);
			New_worldSelection.EnableDiamondCountTween ();
		} else if (location == CBLocation.AdsForLife_InGame && gameplayGUIBtns.instance != null && gameplayGUIBtns.instance.WatchVideo_forlife) {
			// A life back, as OpenDiamondCart gives one for diamonds.
			PlayerPrefs.SetInt ("Total_Diamond", coillisiontest.totalDiamondToSave);
			PlayerPrefs.SetInt ("life", PlayerPrefs.GetInt ("life") + 1);
			InitiateShader.Fade (Application.loadedLevelName, Color.black, 2.5f, Application.loadedLevelName);
		} else if (location == CBLocation.AdsForDiamonds_InGame && gameplayGUIBtns.Dimnd_Vidoads && gameplayGUIBtns.instance != null) {
			coillisiontest.totalDiamondToSave += reward;
			PlayerPrefs.SetInt ("Total_Diamond", coillisiontest.totalDiamondToSave);
			gameplayGUIBtns.instance.CloseCart ();
		}
		ClearFlags (location);
	}

	/// <summary>
	/// Raised after every video, completed or not: sound and taps come back.
	/// </summary>
	static void OnRewardedVideoDismissed (CBLocation location)
	{
		isVideoPlaying = false;
		gameplayGUIBtns.Vidoad_stopBg = false;
		ClearFlags (location);
	}

	static void ClearFlags (CBLocation location)
	{
		if (location == CBLocation.AdsForStars) {
			New_worldSelection.Starvidoads2 = false;
			New_worldSelection.Starvidoads3 = false;
		} else if (location == CBLocation.AdsForDiamonds_InMenu) {
			New_worldSelection.Dimondsvido_Ads = false;
		} else if (location == CBLocation.AdsForLife_InGame) {
			if (gameplayGUIBtns.instance != null)
				gameplayGUIBtns.instance.WatchVideo_forlife = false;
		} else if (location == CBLocation.AdsForDiamonds_InGame) {
			gameplayGUIBtns.Dimnd_Vidoads = false;
		}
	}
}
