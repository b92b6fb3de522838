/*
 * Checks the menu's services (store purchases, rewarded videos, the Facebook reward share, Google
 * Play achievements and leaderboards, links, quitting, the OneSignal tag and the local reminder)
 * by driving the host from scene 0 into the menu and reading prefs, UI labels and the calls the
 * service classes record. ToMenu writes any saved prefs before scene 0 loads and then skips the
 * comic story. Tests that set service switches such as Chartboost.Fill or
 * GooglePlayConnection.SignInAccepted do so before ToMenu so the menu's start sees them. Run is
 * called directly, with no error check, so a test can count the errors the host prints.
 */
using System.Linq;
using ChartboostSDK;
using Facebook.Unity;
using UnityEngine;
using Xunit;

/// <summary>
/// The menu's services: the store and its purchases, rewarded videos, the Facebook reward,
/// achievements and leaderboards, links and quitting, push tag and the reminder notification.
/// Each starts at scene 0, as the app does, and goes on into the menu.
/// </summary>
public class MenuServicesTests : Fresh
{
    /// <summary>
    /// From scene 0 into the menu, its scripts started, the story skipped. Saved keys make a saved
    /// game, one past the first run (whose story start zeroes the diamonds).
    /// </summary>
    string ToMenu(params string[] saved)
    {
        // With any saved pref, Skip_Enable is set first so the start counts as a later run and the
        // story does not zero the diamonds the test saved.
        if (saved.Length > 0) Run("pref Skip_Enable int 1");
        // Each saved string is a host pref command such as "pref Total_Diamond int 30"; with none,
        // the app takes its first-run path.
        Run(saved);
        // Fifteen frames after Skip let the menu's scripts start.
        return Run("log off", "load 0", "wait scene ComicStoryNew", "tap Skip", "frames 15");
    }

    static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    static string Text(string label) { return Game.Find(label).GetComponent<UILabel>().text; }

    // ------------------------------------------------------------------ store and purchases

    [Fact]
    public void StoreShowsTheStorePricesAndTheStoreRefusesAnUnpaidPurchase()
    {
        ToMenu("pref Total_Diamond int 30");
        Run("tap Store", "frames 10", "tap BuyDiamonds", "tap \"Unlock 2&3\"", "frames 2");

        Assert.Equal("$1.99", Text("buydimond_Lbl"));
        Assert.Equal("$2.49", Text("Unlockall_Lbl"));
        // Both purchases are requested, in tap order, but with neither paid no diamonds are added,
        // no world unlocks, nothing is consumed and both purchase flags stay false.
        Assert.Equal(new[] { "diamonds_1000", "unlock_ujjo_effern" }, AndroidInAppPurchaseManager.PurchaseRequests);
        Assert.Equal(30, Pref("Total_Diamond"));
        Assert.Equal(0, Pref("payToUnlockW2"));
        Assert.Empty(AndroidInAppPurchaseManager.Consumed);
        Assert.False(DeathPit_GamePlay.Buydiamonds || DeathPit_GamePlay.All_Unlock);
        Assert.True(Game.Find("Unlock 2&3").GetComponent<UIButton>().isEnabled);
    }

    [Fact]
    public void AnInputScriptCanNeitherMarkAProductPaidNorDeliverIt()
    {
        ToMenu("pref Total_Diamond int 30");
        string printed = Run("call AndroidInAppPurchaseManager AndroidInAppPurchaseManager.MarkPaid diamonds_1000",
            "call MenuManager New_worldSelection.Unlock_Effern", "set MenuManager New_worldSelection.switchworld true",
            "tap Store", "frames 10", "tap BuyDiamonds", "frames 2");

        // Each of the three call and set commands reaches into game code and is refused with an
        // "error: line" print, so exactly three such lines appear and only the real tap's purchase
        // is requested.
        Assert.Equal(3, printed.Split('\n').Count(l => l.StartsWith("error: line ")));
        Assert.Equal(new[] { "diamonds_1000" }, AndroidInAppPurchaseManager.PurchaseRequests);
        Assert.Equal(30, Pref("Total_Diamond"));
        Assert.Equal(0, Pref("payToUnlockW3"));
        Assert.False(New_worldSelection.switchworld);
    }

    [Fact]
    public void PaidDiamondsAreConsumedSavedToTheCloudAndShowOnTheMenuCounter()
    {
        ToMenu("pref Total_Diamond int 30");
        // The product is marked paid before the tap, so the purchase succeeds: 30 + 1000 = 1030.
        AndroidInAppPurchaseManager.MarkPaid("diamonds_1000");
        Run("tap Store", "frames 10", "tap BuyDiamonds", "frames 2", "tap StorePage/Close", "frames 10", "tap Play", "frames 2");

        Assert.Equal(1030, Pref("Total_Diamond"));
        Assert.Equal("1030", Text("Tot_dimonds"));
        Assert.Equal(new[] { "diamonds_1000" }, AndroidInAppPurchaseManager.Consumed);
        // The single cloud snapshot's data ends with "|1030", the new total.
        Assert.EndsWith("|1030", GooglePlaySavedGamesManager.Snapshots.Single().data);
        Assert.False(DeathPit_GamePlay.Buydiamonds);
    }

    [Fact]
    public void EachPaidProductIsHandedToItsOwnDelivery()
    {
        ToMenu();
        // Two products are paid, but the tap on "Unlock 2" delivers only unlock_ujjo: world 2
        // opens and its button disables, while remove_ads waits for its own button.
        AndroidInAppPurchaseManager.MarkPaid("unlock_ujjo");
        AndroidInAppPurchaseManager.MarkPaid("remove_ads");
        Run("tap Store", "frames 10", "tap \"Unlock 2\"", "frames 2");

        Assert.Equal(1, Pref("payToUnlockW2"));
        Assert.Equal(0, Pref("payToUnlockW3"));
        Assert.Equal(1, Pref("openworld2"));
        Assert.False(Game.Find("Store1/Unlock 2").GetComponent<UIButton>().isEnabled);
        Assert.True(Game.Find("Unlock 2&3").GetComponent<UIButton>().isEnabled);   // world 3 still unpaid
        Assert.False(gameplayGUIBtns.No_Ads);

        // RemoveAds delivers the paid remove_ads and still leaves world 3 locked.
        Run("tap RemoveAds", "frames 1");
        Assert.True(gameplayGUIBtns.No_Ads);
        Assert.Equal(0, Pref("payToUnlockW3"));
    }

    // ------------------------------------------------------------------ rewarded videos

    [Fact]
    public void WorldTwoStarVideoPaysItsStarsAndRefusesTapsWhilePlaying()
    {
        ToMenu("pref totalLevelPlayed int 15");
        Chartboost.Reward = 3;
        Run("tap Play", "frames 10", "tap Watchvido_4strs2wrld", "frames 1");
        // While the video plays, both the playing flag and the stop background are on.
        Assert.True(ChartboostDeathPit.isVideoPlaying && gameplayGUIBtns.Vidoad_stopBg);

        Run("tap Level1", "frames 1");
        Assert.Equal(7, New_worldSelection.BackChange);    // world 1 refused: still on world selection
        Assert.Equal(0, Pref("starrewardedforads2wrld"));

        // After 40 frames the video ends and pays 3 stars to world 2 only, startocollect reads 40,
        // and every video flag is cleared.
        Run("frames 40");
        Assert.Equal(3, Pref("starrewardedforads2wrld"));
        Assert.Equal(0, Pref("starrewardedforads3wrld"));
        Assert.Equal(40, CollectStars.startocollect);
        Assert.False(ChartboostDeathPit.isVideoPlaying || gameplayGUIBtns.Vidoad_stopBg || New_worldSelection.Starvidoads2);
    }

    [Fact]
    public void WorldThreeStarVideoPaysWorldThree()
    {
        ToMenu("pref totalLevelPlayed int 30", "pref openworld2 int 1");
        // With no reward set here, world three's video pays 1 star to world 3 only, and
        // startocollectw3 reads 42.
        Run("tap Play", "frames 10", "tap Watchvido_4strs3wrld", "frames 45");

        Assert.Equal(1, Pref("starrewardedforads3wrld"));
        Assert.Equal(0, Pref("starrewardedforads2wrld"));
        Assert.Equal(42, CollectStars.startocollectw3);
    }

    [Fact]
    public void DiamondsVideoInTheStoreAddsToTheTotalAndTheCounter()
    {
        ToMenu("pref Total_Diamond int 30");
        Chartboost.Reward = 25;
        // 30 + 25 = 55, both in the pref and on the menu label.
        Run("tap Store", "frames 10", "tap WatchVideo", "frames 45");

        Assert.Equal(55, Pref("Total_Diamond"));
        Assert.Equal("55", Text("Tot_dimonds"));
    }

    [Fact]
    public void ASkippedVideoPaysNothing()
    {
        ToMenu("pref Total_Diamond int 30");
        Run("tap Store", "frames 10", "tap WatchVideo", "frames 5");
        // Skipping 5 frames in ends the video unwatched; after 45 more frames the total is still
        // 30 and the flags are clear.
        Chartboost.SkipVideo();
        Run("frames 45");
        Assert.Equal(30, Pref("Total_Diamond"));
        Assert.False(ChartboostDeathPit.isVideoPlaying || New_worldSelection.Dimondsvido_Ads);
    }

    [Fact]
    public void WithNoVideoFromTheAdNetworkNothingPlaysAndTheRequestIsDropped()
    {
        // Fill is set before the menu starts, so the network has no video: the tap shows nothing
        // and clears the request flag at once.
        Chartboost.Fill = false;
        ToMenu("pref Total_Diamond int 30");
        Run("tap Store", "frames 10", "tap WatchVideo", "frames 1");
        Assert.Empty(Chartboost.ShownRewardedVideos);
        Assert.False(ChartboostDeathPit.isVideoPlaying || New_worldSelection.Dimondsvido_Ads);
        Run("frames 45");
        Assert.Equal(30, Pref("Total_Diamond"));
    }

    // ------------------------------------------------------------------ Facebook

    [Fact]
    public void FacebookRewardSharePaysTwoHundredDiamondsOnlyOnce()
    {
        ToMenu("pref Total_Diamond int 350");
        // 350 + 200 = 550; FirstTimFbReward records the payout, the button hides, and VideoShare
        // moves to (-1.2, -21.8).
        Run("tap Settings", "frames 10", "tap FbShare_Reward", "frames 1");

        Assert.Equal(550, Pref("Total_Diamond"));
        Assert.Equal("550", Text("Tot_dimonds"));
        Assert.Equal(1, Pref("FirstTimFbReward"));
        Assert.False(Game.Find("FbShare_Reward").activeSelf);
        Assert.Equal(new Vector3(-1.2f, -21.8f, 0), Game.Find("Stting/VideoShare").transform.localPosition);

        // A second share, made by calling the method directly, is recorded as a second share, but
        // the total stays at 550.
        Run("call MenuManager New_worldSelection.Facebook", "frames 1");
        Assert.Equal(2, FB.Shares.Count);
        Assert.Equal(550, Pref("Total_Diamond"));
    }

    [Fact]
    public void ASharePaysNothingWhenCancelledFailedOrMadeFromTheSocialButton()
    {
        ToMenu();
        // A cancelled share, a failed one and then one from the social page make three shares,
        // none of which pays, and the reward button stays.
        FB.CancelShares = true;
        Run("tap Settings", "frames 10", "tap FbShare_Reward", "frames 1");
        FB.CancelShares = false;
        FB.ShareError = "network down";
        Run("tap FbShare_Reward", "frames 1");
        FB.ShareError = null;
        Run("tap Stting/Close", "frames 10", "tap Social", "frames 10", "tap Social_Btns/FaceBook", "frames 1");

        Assert.Equal(3, FB.Shares.Count);
        Assert.Equal(0, Pref("Total_Diamond"));
        Assert.Equal(0, Pref("FirstTimFbReward"));
        Assert.True(Game.Find("FbShare_Reward").activeSelf);
    }

    // ------------------------------------------------------------------ achievements and leaderboards

    [Fact]
    public void AchievementAndLeaderboardButtonsSignInAndShowTheirScreens()
    {
        ToMenu();
        // Each button signs in and then shows its screen once.
        Run("tap Achievement", "frames 5", "tap LeaderBoard", "frames 5");

        Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
        Assert.Equal(1, GooglePlayManager.AchievementsUIShown);
        Assert.Equal(1, GooglePlayManager.LeaderBoardsUIShown);
    }

    [Fact]
    public void AchievementsUnlockedOnceSignedInAreReportedAndMarked()
    {
        ToMenu();
        // Prefs Achiv_0 to Achiv_20 are set after signing in.
        string[] unlocked = Enumerable.Range(0, 21).Select(i => "pref Achiv_" + i + " int 1").ToArray();
        Run("tap Achievement", "frames 1");
        Run(unlocked);
        Run("frames 2");

        // The two frames report 22 achievements, ending with achievement_21, and each reported one
        // is marked with its AchivSubmitStat pref (0 and 21 are checked).
        Assert.Equal(22, GooglePlayManager.UnlockedAchievements.Count);
        Assert.Equal("achievement_21", GooglePlayManager.UnlockedAchievements.Last());
        Assert.Equal(1, Pref("AchivSubmitStat_0"));
        Assert.Equal(1, Pref("AchivSubmitStat_21"));
    }

    [Fact]
    public void SignedOutTheScreensStayShutAndNothingIsMarked()
    {
        // Sign-in is refused from the start, so each button tap asks to connect again, which makes
        // two requests.
        GooglePlayConnection.SignInAccepted = false;
        ToMenu();
        string[] unlocked = Enumerable.Range(0, 21).Select(i => "pref Achiv_" + i + " int 1").ToArray();
        Run("tap Achievement", "tap LeaderBoard", "frames 1");
        Run(unlocked);
        Run("frames 2");

        Assert.Equal(2, GooglePlayConnection.ConnectRequests);
        Assert.Equal(0, GooglePlayManager.AchievementsUIShown + GooglePlayManager.LeaderBoardsUIShown);
        // Achiv_21 is still set locally, but nothing is reported or marked.
        Assert.Equal(1, Pref("Achiv_21"));
        Assert.Empty(GooglePlayManager.UnlockedAchievements);
        Assert.Equal(0, Pref("AchivSubmitStat_0"));
    }

    // ------------------------------------------------------------------ links and quitting

    [Fact]
    public void GalleryLinksOpenOnlyFromTheSavedCountUp()
    {
        // A galary_count of 2 lets links 1 and 2 open; the third tap opens nothing and its sprite
        // is not switched.
        ToMenu("pref galary_count int 2");
        Run("tap Gallery_1", "tap Gallery_2", "tap Gallery_3");

        Assert.Equal(new[] { "http://www.gamestudio.example/gallery/1", "http://www.gamestudio.example/gallery/2" }, Application.openedUrls);
        Assert.Equal("gallery_2", Game.Find("Gallery_2").GetComponent<UISprite>().spriteName);
        Assert.NotEqual("gallery_3", Game.Find("Gallery_3").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void SettingsLinksOpenTheirPagesAndQuitNoStaysWhileYesQuits()
    {
        ToMenu();
        Game.Find("Quit_Page").transform.localPosition = Vector3.zero;   // the quit page on screen
        // Privacy, Eula and Support open their pages in tap order, and No leaves the app running
        // and springs the page back near y 1000 within 30 frames.
        Run("tap Settings", "frames 10", "tap Privacy", "tap Eula", "tap Support", "tap Quit_Page/No", "frames 30");
        Assert.Equal(new[] { "http://www.gamestudio.example/privacy-policy", "http://www.gamestudio.example/eula", "http://www.gamestudio.example/support" }, Application.openedUrls);
        Assert.False(Application.quitRequested);
        Assert.InRange(Game.Find("Quit_Page").transform.localPosition.y, 990f, 1000f);   // sprung away

        // Yes quits, which the host reports in its output.
        Assert.Contains("Application.Quit was called", Run("tap Quit_Page/Yes"));
    }

    // ------------------------------------------------------------------ push tag and reminder

    [Fact]
    public void PushTagWaitsForANetworkAndIsSentOnce()
    {
        // Set before the menu so its start sees no network: the app id is set but no tag is sent.
        Application.internetReachability = NetworkReachability.NotReachable;
        ToMenu();
        Assert.Equal("YOUR_ONESIGNAL_APP_ID", OneSignal.AppId);
        Assert.Empty(OneSignal.Tags);

        // Once the network is reachable, one frame sends one tag, "SystemMemory" plus the memory
        // size; clearing and waiting shows it is not sent again.
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        Run("frames 1");
        Assert.Equal("SystemMemory" + SystemInfo.systemMemorySize, OneSignal.Tags.Values.Single());
        OneSignal.Tags.Clear();
        Run("frames 5");
        Assert.Empty(OneSignal.Tags);
    }

    [Fact]
    public void MenuSchedulesOneReminderAndEachNewMenuReplacesIt()
    {
        ToMenu();
        Run("frames 30");
        AN_LocalNotification first = AndroidNotificationManager.Scheduled.Single();
        // 172800 seconds is 48 hours.
        Assert.Equal(172800, first.seconds);

        // Loading ComicStoryNew again schedules a second reminder and cancels the first, so only
        // the newest stays live.
        Run("load ComicStoryNew", "frames 2");
        Assert.Equal(2, AndroidNotificationManager.Scheduled.Count);
        Assert.True(first.cancelled);
        Assert.False(AndroidNotificationManager.Scheduled[1].cancelled);
    }
}
