/*
 * Each test drives the game through the host's text commands (scene loads, frame steps, trigger
 * contacts, taps, key and app events, pref writes), then checks PlayerPrefs, scene objects and
 * static fields of the game and platform classes. The helpers build on each other. Level writes
 * default prefs, then the caller's, then loads the scene. Finish and Fall produce the two ways a
 * run ends. GameOverAfterCheckpoint chains Level, SaveCheckpoint and Fall. Every helper goes
 * through the overriding Run, so one failed command anywhere fails the test at that call.
 */
using System.Linq;
using ChartboostSDK;
using GameAnalyticsSDK;
using UnityEngine;
using Xunit;

/// <summary>
/// How a level ends and what it leaves: the completion screen with its stars, best time,
/// leaderboard and cloud save; pause, restart and home; game over and its ways back; and the
/// achievements, tutorial hints, analytics and ads met on the way. Each starts at scene 0, as the
/// app does, and opens the level straight away.
/// </summary>
public class LevelOutcomeTests : Fresh
{
    /// <summary>The host's commands, none of which may fail (an unknown object, a scene that never loads).</summary>
    new string Run(params string[] lines)
    {
        // The base runner executes every line and returns what it printed, which is checked as a
        // whole.
        string printed = base.Run(lines);
        // A failed command is noticed only through the text "error:" appearing somewhere in the
        // printed output.
        Assert.DoesNotContain("error:", printed);
        return printed;
    }

    /// <summary>Level n from its start: a fresh attempt (2 lives, the start checkpoint) unless prefs say otherwise.</summary>
    void Level(int n, params string[] prefs)
    {
        // The defaults are written before the caller's prefs, so a pref passed in such as "pref
        // life int 1" replaces the 2 written here.
        Run("log off", "load 0", "pref life int 2", "pref checkpoint int 1");
        Run(prefs);
        // The scene name is built from n, so 16 loads Level_16; two frames are stepped after the
        // load before the test acts.
        Run("load Level_" + n, "frames 2");
    }

    /// <summary>The hand takes the first diamonds of the climb and reaches the level end.</summary>
    void Finish(int diamonds = 3)
    {
        // Diamonds are touched in order from Diamond_1 to Diamond_n; with diamonds = 0 the loop
        // touches none.
        for (int n = 1; n <= diamonds; n++) Run("contact begin trigger HandCube Diamond_" + n);
        // The end is reached only after the diamonds, so they are already counted when completion
        // is judged.
        Run("contact begin trigger HandCube LevelEnd");
    }

    /// <summary>The hand leaves the start stone, and the player falls until the life is lost.</summary>
    void Fall() { Run("contact end trigger HandCube Stone_0", "frames 40"); }

    /// <summary>
    /// Game over in Level_1 after its first checkpoint was saved in this run, for 20 of the
    /// diamonds held beside these: the respawn is on Stone_3.
    /// </summary>
    void GameOverAfterCheckpoint(int diamonds = 0)
    {
        // With one life, the single fall ends the game. Total_Diamond is set to diamonds + 20
        // because saving the checkpoint costs 20: GameOverAfterCheckpoint(120) stores 140 and
        // holds 120 at game over.
        Level(1, "pref life int 1", "pref Total_Diamond int " + (diamonds + 20));
        // The checkpoint must be saved before the fall; otherwise game over shows the Yes/No panel
        // instead of the respawn choices.
        SaveCheckpoint();
        Fall();
    }

    /// <summary>
    /// Touches the flag, waits a frame for its popup, accepts with SvePop, then ends the contact so
    /// the hand leaves the flag.
    /// </summary>
    void SaveCheckpoint()
    {
        Run("contact begin trigger HandCube CheckFlag_1", "frames 1", "tap SvePop", "frames 2", "contact end trigger HandCube CheckFlag_1");
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a key never written, so an unset pref reads as 0.
    /// </summary>
    static int Pref(string key) { return PlayerPrefs.GetInt(key); }
    static GameObject Obj(string name) { return Game.Find(name); }
    /// <summary>
    /// Reads an Animator bool, by default "enter"; some tutorial popups use "enter1" instead.
    /// </summary>
    static bool Entered(string name, string param = "enter") { return Obj(name).GetComponent<Animator>().GetBool(param); }
    /// <summary>
    /// Local position relative to the parent; panels are checked at their shown place (0, 22,
    /// -24.34) or their parked place (1000).
    /// </summary>
    static float Y(string name) { return Obj(name).transform.localPosition.y; }
    /// <summary>
    /// An enabled collider is what these tests treat as a button that can be tapped.
    /// </summary>
    static bool On(string name) { return Obj(name).GetComponent<Collider>().enabled; }
    static string Text(string name) { return Obj(name).GetComponent<UILabel>().text; }

    /// <summary>
    /// Unlike the other helpers, this one accepts a missing object and reports it as not shown; a
    /// star partway through a fade (alpha below 1) also counts as hidden.
    /// </summary>
    static bool Shown(string star)
    {
        GameObject go = Obj(star);
        return go != null && go.GetComponent<UISprite>().alpha == 1f;
    }

    static bool Paused()
    {
        // All four conditions must hold. A panel still moving satisfies neither Paused nor
        // Running, which is why the tests step 60 frames before checking.
        return Time.timeScale == 0f && Y("BG_small") == 22f && AudioFader.isPausedInGame && CheckFlag.isGamePause;
    }

    static bool Running()
    {
        return Time.timeScale == 1f && Y("BG_small") == 1000f && !AudioFader.isPausedInGame && !CheckFlag.isGamePause;
    }

    // ------------------------------------------------------------------ level complete

    [Fact]
    public void Level1WithEveryDiamondInTimeEarnsThreeStarsRecordsTheBestAndGoesOnToLevel2()
    {
        Level(1);
        Finish();
        // Steps enough frames for the whole completion sequence and its popups to play.
        Run("frames 130");

        // Per-level star flags are keyed starN_level; the level's star count is kept separately
        // under "star" + level, so "star1" is level 1's count.
        Assert.Equal(new[] { 1, 1, 1 }, new[] { Pref("star1_1"), Pref("star2_1"), Pref("star3_1") });
        Assert.True(Entered("BG") && Entered("Star1") && Entered("Star2") && Entered("Star3"));
        Assert.Equal(3, Pref("star1"));
        Assert.Equal(1, Pref("totalLevelPlayed"));
        Assert.Equal(coillisiontest.LC_HighScore, PlayerPrefs.GetFloat("HighscoreL1"));
        // Prev_Score shows the best time as it was before this run; with none stored it reads
        // 0.00.
        Assert.Equal("0.00 Sec", Text("Prev_Score"));
        // Precision 1 compares to one decimal place, so the panel sits at y -24.34 within
        // rounding.
        Assert.Equal(0f, Y("HighScorPanal_Texture") + 24.34f, 1);
        Assert.True(Entered("Ach_Popup"));

        // The high-score panel is closed before NextLevel is tapped.
        Run("tap HighScorPanal_Texture/Close", "frames 1", "tap NextLevel", "wait scene Level_2", "frames 60");
        Assert.Equal(0f, Y("Detail_Page"), 1);   // the next level opens on its detail page
        // Arriving at the next level resets Next to 0 and life to the default 2.
        Assert.Equal(0, Pref("Next"));
        Assert.Equal(2, Pref("life"));
    }

    [Fact]
    public void OnlyAFasterFinishIsARecordAndASlowerOneKeepsTheBest()
    {
        // A stored best of 5 s is beaten by a run finished within 100 frames, which the next
        // assertion bounds below 1 s.
        Level(1, "pref HighscoreL1 float 5");
        Finish();
        Run("frames 100");
        float best = PlayerPrefs.GetFloat("HighscoreL1");
        Assert.True(best < 1f);
        // The label still shows the old 5 s best, formatted with two decimals.
        Assert.Equal("5.00 Sec", Text("Prev_Score"));

        Run("tap HighScorPanal_Texture/Close", "frames 1", "tap Retry", "wait scene Level_1", "frames 30");
        Finish();
        Run("frames 100");
        // The retry is finished the same way, so it is not faster: no record, and the panel stays
        // parked at x 1200.
        Assert.False(coillisiontest.IsHighScored);
        Assert.Equal(1200f, Obj("HighScorPanal_Texture").transform.localPosition.x);
        Assert.Equal(best, PlayerPrefs.GetFloat("HighscoreL1"));
        // The label now shows the first run's best, for example 0.42 becomes "0.42 Sec".
        Assert.Equal(best.ToString("F2") + " Sec", Text("Prev_Score"));
    }

    [Fact]
    public void StarsFollowTheLevelsOwnTargetsAndSavedStarsAreNeverTakenBack()
    {
        // Level 2 wants 8 diamonds in 14 s without a life lost: this run lost one, took 3, took 15 s.
        Level(2, "pref life int 1", "pref star2_2 int 1", "pref star2 int 1");
        // The level is left running before the finish so that the time target is missed.
        Run("frames 450");
        Finish();
        Run("frames 60");

        coillisiontest ct = Obj("HandCube").GetComponent<coillisiontest>();
        // All three stars are computed as 0 for this run.
        Assert.Equal(new[] { 0, 0, 0 }, new[] { ct.star1, ct.star2, ct.star3 });
        Assert.False(Entered("Star1") || Entered("Star2") || Entered("Star3"));
        // The labels show the level's targets (8 diamonds, 00:14), not this run's 3 diamonds.
        Assert.Equal("8", Text("DimondLabel_LcU"));
        Assert.Equal("00:14", Text("TimeLabel_LcU"));
        // Stars saved earlier stay at 1 even though this run earned none.
        Assert.Equal(1, Pref("star2_2"));
        Assert.Equal(1, Pref("star2"));
        Assert.False(CollectStars.UpdateStarCount);
    }

    [Fact]
    public void PauseAndDetailPagesShowTheStarsEarnedOnThisLevel()
    {
        Level(3, "pref star1_3 int 1", "pref star3_3 int 1");
        Run("frames 2");

        // The same stars must appear on both the pause page and the detail page.
        foreach (string page in new[] { "BG_small", "Detail_Page" })
        {
            Assert.True(Shown(page + "/star1") && Shown(page + "/star3"));
            Assert.False(Shown(page + "/star2"));
        }
    }

    [Fact]
    public void YesSubmitsTheTimeToTheLevelsLeaderboardOnceSignedIn()
    {
        // Sign-in is refused, so the press on the leaderboard button is only remembered.
        GooglePlayConnection.SignInAccepted = false;
        Level(1);
        Finish();
        Run("frames 100", "tap LeaderShare_Btn", "frames 1");
        Assert.Empty(GooglePlayManager.SubmittedScores);   // the sign-in was refused: the score waits
        // This flag records the pending press, and the Next button stays usable meanwhile.
        Assert.True(coillisiontest.HighScoreYesButtPres);
        Assert.True(On("NextLevel"));

        GooglePlayConnection.SignInAccepted = true;
        // Connecting later submits the remembered score without a second press.
        Run("call DeathPitPlayServiceNew DeathPitPlayServiceNew.ConncetButtonPress");
        var score = GooglePlayManager.SubmittedScores.Single();
        Assert.Equal("leaderboard_level_1", score.Key);
        // The submitted value is the time in milliseconds, rounded: 0.4234 s gives 423.
        Assert.Equal((long)Mathf.Round(coillisiontest.LC_HighScore * 1000f), score.Value);
        // The flag is cleared after submitting, so a later connect does not submit again.
        Assert.False(coillisiontest.HighScoreYesButtPres);
    }

    [Fact]
    public void NoPutsTheHighScorePanelAwayAndSubmitsNothing()
    {
        Level(1);
        Finish();
        // The 60 frames let the panel move off and its texture fade.
        Run("frames 100", "tap No_Button", "frames 60");
        Assert.Equal(1200f, Obj("HighScorPanal_Texture").transform.localPosition.x);
        Assert.Equal(0f, Obj("Highscore_Texture").GetComponent<UITexture>().alpha);
        Assert.False(coillisiontest.IsHighScored);
        Assert.True(On("NextLevel") && On("Home") && On("Retry"));
        Assert.Empty(GooglePlayManager.SubmittedScores);
    }

    [Fact]
    public void CompletionSavesTheEncodedStarsOfEveryPlayedLevelToTheCloud()
    {
        // Level 1 had stars 1 and 3, level 2 stars 1 and 2; level 3 (7 diamonds wanted) earns 2 and 3.
        Level(3, "pref totalLevelPlayed int 2", "pref star1_1 int 1", "pref star3_1 int 1",
            "pref star1_2 int 1", "pref star2_2 int 1", "pref Total_Diamond int 40");
        Finish();
        Run("frames 60");
        // One encoded value per played level, each followed by "&": three entries for the two
        // levels already played plus this one.
        Assert.Equal("6&5&7&", PlayerPrefs.GetString("Cloud_StarsForLvls"));
        // The cloud snapshot joins the star string and the diamond total with "|": 40 held plus
        // the 3 taken in Finish gives 43.
        Assert.Equal("6&5&7&|43", GooglePlaySavedGamesManager.Snapshots.Single().data);
    }

    // ------------------------------------------------------------------ pause

    [Fact]
    public void PauseButtonFreezesTheLevelAndResumeLetsItGoOn()
    {
        Level(1);
        // After the pause tap, 60 frames let the pause panel slide in.
        Run("frames 10", "tap BG_pause", "frames 60");
        Assert.True(Paused());
        Assert.False(On("BG_pause"));
        // With the timeScale at 0, 30 further frames leave the level timer unchanged.
        float time = BigTimer.m_tot_MilliSeconds;
        Run("frames 30");
        Assert.Equal(time, BigTimer.m_tot_MilliSeconds);

        Run("tap BG_resume", "frames 60");
        Assert.True(Running());
        Assert.True(On("BG_pause"));
        Assert.True(BigTimer.m_tot_MilliSeconds > time);
    }

    [Fact]
    public void EscapePausesAndResumesButNotOverTheGameOverPanel()
    {
        Level(1);
        // The key is held across one frame, so both its down and up events are seen.
        Run("frames 10", "key down Escape", "frames 1", "key up Escape", "frames 60");
        Assert.True(Paused());
        Run("key down Escape", "frames 1", "key up Escape", "frames 60");
        Assert.True(Running());

        Run("pref life int 1");
        Fall();
        // Over the game-over panel, Escape leaves the timeScale at 1 and the panel in place.
        Run("key down Escape", "frames 1", "key up Escape", "frames 40");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0f, Y("GameOver"), 1);
    }

    [Fact]
    public void LeavingTheAppPausesARunningLevelButNotAFinishedOne()
    {
        Level(1);
        // Pausing the app while a level runs leaves the level paused after the app resumes.
        Run("frames 10", "app pause", "frames 60", "app resume");
        Assert.True(Paused());
        Run("tap BG_resume", "frames 60");
        Assert.True(Running());

        Finish();
        // After Finish, the same app pause no longer freezes time.
        Run("frames 10", "app pause", "frames 10");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void RestartFromThePauseBeginsTheLevelAgainAndHomeLeavesForTheMenu()
    {
        Level(1, "pref life int 1", "pref checkpoint int 2");
        Run("frames 5", "tap BG_pause", "frames 5", "tap BG_Restart", "wait scene Level_1");
        // Restart resets life and checkpoint to a fresh attempt and puts Capsule1 back at y 0,
        // whatever the prefs were before.
        Assert.Equal(new[] { 2, 1 }, new[] { Pref("life"), Pref("checkpoint") });
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0f, Obj("Capsule1").transform.position.y);

        Run("frames 5", "tap BG_pause", "frames 5", "tap BG_home", "wait scene ComicStoryNew");
        Assert.Equal(1f, Time.timeScale);
    }

    // ------------------------------------------------------------------ game over

    [Fact]
    public void GameOverBeforeACheckpointAsksToTryAgainAndNoGoesToTheMenu()
    {
        Level(1, "pref life int 1");
        Fall();
        Run("frames 30");
        Assert.Equal(0f, Y("GameOver"), 1);
        Assert.True(Obj("Yes_Btn").activeSelf && Obj("No_Btn").activeSelf);
        Assert.False(Obj("Retry_GameOver").activeSelf || Obj("Level_Btn").activeSelf || Obj("Video_btn").activeSelf || Obj("100dimonds").activeSelf);
        Assert.False(On("BG_pause"));
        // Exactly one fail progression event is sent, carrying the level number "1".
        Assert.Equal(new[] { "1" }, GameAnalytics.ProgressionEvents
            .Where(e => e.Key == GA_Progression.GAProgressionStatus.GAProgressionStatusFail).Select(e => e.Value));

        Run("tap No_Btn", "wait scene ComicStoryNew");
        // Choosing No leaves the life count at 0.
        Assert.Equal(0, Pref("life"));
    }

    [Fact]
    public void TryAgainRightAtGameOverStartsTheSameLevelAgain()
    {
        Level(1, "pref life int 1");
        Fall();
        Assert.True(coillisiontest.isgameover);
        // Console output is redirected to catch any exception the reload prints.
        var console = new System.IO.StringWriter();
        System.Console.SetOut(console);
        Run("tap Yes_Btn", "frames 40");
        Assert.DoesNotContain("Exception", console.ToString());   // the level starts before its first physics step
        Assert.Equal("Level_1", Application.loadedLevelName);
        Assert.Equal(new[] { 2, 1 }, new[] { Pref("life"), Pref("checkpoint") });
        // The replay event has its category at index 0 and its label, with the level number, at
        // index 2.
        Assert.Contains(AndroidGoogleAnalytics.Events, e => e[0] == "Replayability" && e[2] == "Replayed level No:1");
    }

    [Fact]
    public void AfterACheckpointALifeForFiftyDiamondsRespawnsThere()
    {
        Chartboost.Fill = false;   // no video to offer: the diamonds are
        GameOverAfterCheckpoint(120);
        Assert.True(Obj("Retry_GameOver").activeSelf && Obj("Level_Btn").activeSelf && Obj("100dimonds").activeSelf);
        Assert.False(Obj("Video_btn").activeSelf || Obj("Yes_Btn").activeSelf);

        Run("tap 100dimonds", "wait scene Level_1", "frames 2");
        // 120 held minus the 50-diamond life leaves 70, and the player gets one life.
        Assert.Equal(new[] { 70, 1 }, new[] { Pref("Total_Diamond"), Pref("life") });
        // The respawn height is three steps up, Stone_3, the saved checkpoint.
        Assert.Equal(3 * LevelScene.Step, Obj("Capsule1").transform.position.y);
        Assert.False(coillisiontest.isgameover);
    }

    [Fact]
    public void TooFewDiamondsForALifeOpenTheEarnDiamondsPanel()
    {
        Chartboost.Fill = false;
        // 30 held is below the 50 a life costs.
        GameOverAfterCheckpoint(30);
        Run("tap 100dimonds", "frames 60");
        Assert.Equal(0f, Y("NotEnouf_Dimnds"), 1);
        // The game stays frozen while the earn-diamonds panel shows, with nothing spent and no
        // life given.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(new[] { 30, 0 }, new[] { Pref("Total_Diamond"), Pref("life") });
        Assert.False(Obj("Video_Text").activeSelf);
    }

    [Fact]
    public void AfterACheckpointAVideoGivesALifeBack()
    {
        // Without setting Fill to false, the video button takes the place of the diamonds button.
        GameOverAfterCheckpoint();
        Assert.True(Obj("Video_btn").activeSelf);
        Assert.False(Obj("100dimonds").activeSelf);

        Run("tap Video_btn", "wait scene Level_1", "frames 2");
        Assert.Equal(new[] { CBLocation.AdsForLife_InGame }, Chartboost.ShownRewardedVideos);
        Assert.Equal(1, Pref("life"));
        Assert.Equal(3 * LevelScene.Step, Obj("Capsule1").transform.position.y);
    }

    [Fact]
    public void LevelSelectAfterGameOverOpensTheLevelsOfTheLevelsWorld()
    {
        Level(16, "pref life int 1", "pref Total_Diamond int 20");
        SaveCheckpoint();
        Fall();
        Run("tap Level_Btn", "wait scene ComicStoryNew", "frames 2");
        // Level 16 belongs to the world of levels 16 to 30, so that world opens and level 1 does
        // not.
        Assert.True(Entered("LevelBG_Texture/Level_16") && Entered("LevelBG_Texture/Level_30"));
        Assert.False(Entered("LevelBG_Texture/Level_1"));
        Assert.False(gameplayGUIBtns.checkpoint_clicked);
    }

    // ------------------------------------------------------------------ achievements, hints, analytics, ads

    [Fact]
    public void AnAchievementReachedInPlayIsReportedOnceSignedIn()
    {
        Level(1);
        // The achievement is recorded in prefs at once, even while signed out.
        Run("contact begin trigger HandCube Bat_Achiv_1");
        Assert.Equal(1, Pref("Achiv_1"));
        Assert.Empty(GooglePlayManager.UnlockedAchievements);   // signed out: kept for later

        GooglePlayConnection.instance.connect();
        Run("contact begin trigger HandCube SmallStone_Achiv_0");
        // After connecting, the kept achievement is reported together with the new one.
        Assert.Equal(new[] { "achievement_0", "achievement_1" }, GooglePlayManager.UnlockedAchievements);
        Assert.Equal(new[] { 1, 1 }, new[] { Pref("AchivSubmitStat_0"), Pref("AchivSubmitStat_1") });
    }

    [Fact]
    public void FinishingLevel15WithEveryStarOfWorld1EarnsItsThreeAchievementsAndOpensWorld2()
    {
        // Levels 1 to 14 each get all three star flags and a count of 3, which is 42 stars.
        var saved = Enumerable.Range(1, 14).SelectMany(l => Enumerable.Range(1, 3).Select(s => "pref star" + s + "_" + l + " int 1")
            .Append("pref star" + l + " int 3"));
        // Star 1 of level 15 is already saved; the finish supplies the rest toward 45.
        Level(15, saved.Append("pref star1_15 int 1").ToArray());
        Finish();
        Run("frames 60");
        Assert.Equal(new[] { 1, 1, 1 }, new[] { Pref("Achiv_5"), Pref("Achiv_6"), Pref("Achiv_7") });
        // The achievements are sorted before comparing, so the order in which they are reported is
        // not checked.
        Assert.Equal(new[] { "achievement_5", "achievement_6", "achievement_7" }, GooglePlayManager.UnlockedAchievements.OrderBy(a => a));

        Run("tap NextLevel", "wait scene Level_16");   // 45 stars in world 1 open world 2
        Assert.Equal(1, Pref("enable2wrldsads"));
    }

    [Theory]
    [InlineData(1, "Hint1", "Hand", "enter")]       // after a 3 s delay on the first level
    [InlineData(2, "Hint2", "Hand_l", "enter")]
    [InlineData(5, "Hint5", "Rope", "enter1")]
    [InlineData(9, "Hint2", "Rope1", "enter1")]
    public void AHintTriggerRaisesItsTutorialPopupAndStopsTheTiltLook(int level, string trigger, string popup, string param)
    {
        Level(level);
        // 100 frames cover the delay before a hint appears.
        Run("contact begin trigger HandCube " + trigger, "frames 100");
        Assert.True(Entered(popup, param));
        // Raising the hint disables the camera's acceleration focus.
        Assert.False(Obj("CameraFocus").GetComponent<AccelerationFocus1>().enabled);
    }

    [Fact]
    public void ALevelStartsWithAnInterstitialAndItsCompletionShowsOneOnNext()
    {
        Level(1);
        // A level shows an AdMob interstitial as soon as it loads, and logs its screen view.
        Assert.Equal(new[] { "interstitial_unit" }, AndroidAdMobController.ShownInterstitials);
        Assert.Contains("GameScene1", AndroidGoogleAnalytics.Views);
        Finish();
        Run("frames 100", "tap HighScorPanal_Texture/Close", "frames 1", "tap NextLevel");
        Assert.Equal(new[] { CBLocation.LevelComplete }, Chartboost.ShownInterstitials);
        Assert.Contains(GameAnalytics.ProgressionEvents, e => e.Key == GA_Progression.GAProgressionStatus.GAProgressionStatusComplete && e.Value == "1");
    }

    [Fact]
    public void AfterRemoveAdsNoInterstitialIsShown()
    {
        // Ads are removed before the level loads, so neither its start nor its completion shows an
        // interstitial.
        New_worldSelection.RemoveAds();
        Level(1);
        Finish();
        Run("frames 100", "tap HighScorPanal_Texture/Close", "frames 1", "tap Home", "wait scene ComicStoryNew");
        Assert.Empty(AndroidAdMobController.ShownInterstitials);
        Assert.Empty(Chartboost.ShownInterstitials);
    }
}
