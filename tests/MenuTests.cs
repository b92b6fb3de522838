/*
 * Drives the menu scenes with scripted steps passed to Run, then checks scene objects, audio
 * sources, prefs and static state. Each test starts at scene 0. ToMenu writes the saved prefs
 * first, loads scene 0 and waits for the story scene, and ToMainMenu also taps Skip. Back reads a
 * screen code, which the theory data pairs as 0 main menu, 7 worlds, 1 level grid, 6 level detail,
 * 8 settings, 9 info, 3 store, 10 social, 4 buying a world and -1 asked to quit. The constructor
 * and Dispose wrap every test around the OBB_FOLDER variable.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The menu's flow: the loader, the intro story and its pager, the main menu screens and the back
/// key, level select, world unlocks, settings and sound, scene fades and the return to scene 0.
/// Each starts at scene 0, as the app does, with its own empty expansion-file folder.
/// </summary>
public class MenuTests : Fresh, IDisposable
{
    /// <summary>
    /// A fresh random folder name per instance. xUnit builds a new instance for each test, so no
    /// test sees another test's expansion file.
    /// </summary>
    readonly string obbFolder = Path.Combine(Path.GetTempPath(), "menutests-obb-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Field initializers run before the constructor body overwrites the variable, so this holds
    /// whatever the process had, null included, for Dispose to put back.
    /// </summary>
    readonly string savedObbFolder = Environment.GetEnvironmentVariable("OBB_FOLDER");

    /// <summary>
    /// Set before any test body calls Run, so scene 0 starts with this test's folder. The folder
    /// itself is not created here, so it starts out absent.
    /// </summary>
    public MenuTests() { Environment.SetEnvironmentVariable("OBB_FOLDER", obbFolder); }

    public void Dispose()
    {
        // Restored before the delete, so the variable is back even if Directory.Delete throws.
        Environment.SetEnvironmentVariable("OBB_FOLDER", savedObbFolder);
        // The delete is recursive, and it is skipped when the folder was never made.
        if (Directory.Exists(obbFolder)) Directory.Delete(obbFolder, true);
    }

    /// <summary>From scene 0 into the menu with a saved game; the story is on.</summary>
    void ToMenu(params string[] saved)
    {
        // Saved prefs go in before scene 0 loads, so the loader and the menu read them from their
        // first frame.
        Run(saved);
        // Waiting on the scene name rather than a frame count lets the loader take as long as a
        // fetch needs.
        Run("log off", "load 0", "wait scene ComicStoryNew");
    }

    /// <summary>Into the menu (a saved game that has seen it before) with the story skipped.</summary>
    void ToMainMenu(params string[] saved)
    {
        // Skip_Enable goes ahead of the caller's prefs, so the first-visit defaults are not
        // written. Those defaults would zero Total_Diamond, and PlayOpensTheWorlds relies on its
        // 40 diamonds surviving.
        ToMenu(new[] { "pref Skip_Enable int 1" }.Concat(saved).ToArray());
        Run("tap Skip", "frames 15");
    }

    /// <summary>
    /// The press and the release each get their own frame. Each call is one back step in the
    /// back-key tests.
    /// </summary>
    void Escape() { Run("key down Escape", "frames 1", "key up Escape", "frames 1"); }

    static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    static T Get<T>(string obj) where T : Component { return Game.Find(obj).GetComponent<T>(); }

    static bool Entered(string obj, string param = "enter") { return Get<Animator>(obj).GetBool(param); }

    static int Back { get { return New_worldSelection.BackChange; } }

    /// <summary>Saved stars: each level's three star keys set for the given count of stars.</summary>
    static string[] Stars(int first, int last, int each)
    {
        // Each level l yields three prefs, star1_l to star3_l: 1 for the first `each` of them and
        // 0 for the rest. Stars(1, 1, 2) gives star1_1 1, star2_1 1 and star3_1 0. The range is
        // inclusive, so Stars(1, 13, 3) covers 13 levels and 39 stars.
        return Enumerable.Range(first, last - first + 1)
            .SelectMany(l => Enumerable.Range(1, 3).Select(s => "pref star" + s + "_" + l + " int " + (s <= each ? 1 : 0))).ToArray();
    }

    // ------------------------------------------------------------------ loader

    [Fact]
    public void LoaderFetchesTheMissingExpansionFileOnceThenLoadsTheMenu()
    {
        // Within three frames the loader has found no file in the empty folder and started exactly
        // one fetch.
        Run("log off", "load 0", "frames 3");
        Assert.Equal("Downloading From Server", Get<UILabel>("LoadingText").text);
        Assert.Equal(1, GooglePlayDownloader.FetchRequests);
        // The fetch has put a main OBB file in this test's folder.
        Assert.NotNull(GooglePlayDownloader.GetMainOBBPath(obbFolder));

        Run("wait scene ComicStoryNew");
        // The count is still 1 after the menu loads, so the fetch is not repeated on the way in.
        Assert.Equal(1, GooglePlayDownloader.FetchRequests);
        Assert.Equal(Game.MenuIndex, Application.loadedLevel);
    }

    [Fact]
    public void LoaderWithTheExpansionFilePresentGoesStraightOn()
    {
        // Fetching up front puts the file in place and accounts for the single request counted
        // below, so the loader itself makes none.
        GooglePlayDownloader.FetchOBB();
        Run("log off", "load 0", "frames 3");
        Assert.Equal(1, GooglePlayDownloader.FetchRequests);
        Assert.NotEqual("Downloading From Server", Get<UILabel>("LoadingText").text);
        Run("wait scene ComicStoryNew");
    }

    [Fact]
    public void OffAndroidTheLoaderShowsItsMessageAndStays()
    {
        GooglePlayDownloader.OnAndroid = false;
        // 100 frames is well past the three the download path needs, yet scene 0 stays loaded.
        Run("log off", "load 0", "frames 100");
        Assert.Equal("Use GooglePlayDownloader only on Android device!", Get<UILabel>("LoadingText").text);
        Assert.Equal(0, GooglePlayDownloader.FetchRequests);
        Assert.Equal(0, Application.loadedLevel);
    }

    // ------------------------------------------------------------------ intro story and pager

    [Fact]
    public void StoryPlaysItsCuesUntilSkipThenTheMenuTakesOver()
    {
        ToMenu("pref Skip_Enable int 1", "pref music float 0.6");
        // The story's bell and start cues are invoked directly, two frames after the scene is up.
        Run("frames 2", "call Camera_Story StorytomenuTest.BellRing", "call Camera_Story StorytomenuTest.StoryStart");
        Assert.True(Get<AudioSource>("BellSound").isPlaying);
        Assert.True(Get<AudioSource>("StorySound").isPlaying);
        Assert.True(Game.Find("SceneHolder").activeSelf);
        Assert.False(Game.Find("PitRotate").activeSelf);
        // While the story runs, the menu music on Cam is muted and the pit scene is hidden.
        Assert.True(Get<AudioSource>("Cam").mute);

        Run("tap Skip", "frames 2");
        Assert.False(Game.Find("SceneHolder").activeSelf);
        Assert.True(Game.Find("PitRotate").activeSelf);
        Assert.False(Game.Find("UI Root1/Skip").activeSelf);
        Assert.True(Entered("Menu_BtnPanel", "Enter"));
        Assert.False(Get<AudioSource>("Cam").mute);
        // Skip gives Cam back the saved music level, 0.6. The bell is not stopped; its volume is
        // set to 0.
        Assert.Equal(0.6f, Get<AudioSource>("Cam").volume, 3);
        Assert.Equal(0f, Get<AudioSource>("BellSound").volume);
        Assert.Equal(1, Pref("Firsttimeplay"));
    }

    [Fact]
    public void MuteKeysSilenceTheCuesTheEffectsAndTheMusic()
    {
        ToMenu("pref Skip_Enable int 1", "pref mutebg int 1", "pref mutesounds int 1");
        Run("frames 2", "call Camera_Story StorytomenuTest.BellRing", "call Camera_Story StorytomenuTest.StoryStart");
        // With both mute prefs set, the cues do not play at all, yet BellSound's own mute flag
        // stays off. Effects are silenced through SoundObject's mute.
        Assert.False(Get<AudioSource>("BellSound").isPlaying);
        Assert.False(Get<AudioSource>("StorySound").isPlaying);
        Assert.True(Get<AudioSource>("SoundObject").mute);
        Assert.False(Get<AudioSource>("BellSound").mute);

        Run("tap Skip", "frames 2");
        // After Skip the music stays muted under the saved mute prefs, unlike the unmuted case
        // above.
        Assert.True(Get<AudioSource>("Cam").mute);
        Assert.True(Get<AudioSource>("StorySound").mute);
    }

    [Fact]
    public void ARewardedVideoMutesEverySourceUntilItEnds()
    {
        ToMainMenu();
        // Store, then WatchVideo: 5 frames in, every source checked is muted.
        Run("tap Store", "frames 5", "tap WatchVideo", "frames 5");
        Assert.True(Get<AudioSource>("SoundObject").mute);
        Assert.True(Get<AudioSource>("BellSound").mute);
        // 40 more frames end the video and the sources come back.
        Run("frames 40");
        Assert.False(Get<AudioSource>("SoundObject").mute);
    }

    [Fact]
    public void FirstVisitWritesDefaultVolumesAndZeroesTheDiamondCount()
    {
        // No Skip_Enable is saved, so this is a first visit.
        ToMenu("pref Total_Diamond int 75");
        Assert.Equal(1, Pref("Skip_Enable"));
        // The saved 75 diamonds are zeroed, and both volumes default to 0.5 in the pref and on the
        // sliders.
        Assert.Equal(0, Pref("Total_Diamond"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("sfx"));
        Assert.Equal(0.5f, Get<UISlider>("SFX").value);
        Assert.Equal(0.5f, Get<UISlider>("Music").value);

        // This is a second visit, with Skip_Enable now set by the first. The re-saved 75 diamonds
        // are kept and the saved 0.9 reaches the SFX slider.
        Run("pref Total_Diamond int 75", "pref sfx float 0.9", "load 46", "frames 2");
        Assert.Equal(75, Pref("Total_Diamond"));
        Assert.Equal(0.9f, Get<UISlider>("SFX").value);
    }

    [Fact]
    public void ComingBackFromALevelSkipsTheStoryAndOpensTheWorldAskedFor()
    {
        // level_select 2 asks for world 2, and openworld2 lets it open.
        ToMenu("pref Skip_Enable int 1", "pref openworld2 int 1", "pref level_select int 2");
        Run("frames 2");
        // The request is reset to 0 once read. The grid shown is world 2's, which begins at
        // Level_16.
        Assert.Equal(0, Pref("level_select"));
        Assert.True(Game.Find("PitRotate").activeSelf);
        Assert.Equal(1, Back);
        Assert.True(Entered("Level_16"));
        Assert.False(Entered("Level_1"));
    }

    [Fact]
    public void ComicPagerTurnsPagesByHandAndByTimeThenOpensTheFirstLevel()
    {
        ToMenu("pref Skip_Enable int 1");
        ButtonEvents pager = Get<ButtonEvents>("ComicPager");
        // The pager starts inactive. Activating it shows the first page with Previous hidden.
        Run("active ComicPager true", "frames 1");
        Assert.False(Game.Find("StoryControls/Previous").activeSelf);
        // Next, Next, Previous: page 0 to 1 to 2 and back to 1.
        Run("tap StoryControls/Next", "tap StoryControls/Next", "frames 1", "tap StoryControls/Previous", "frames 1");
        Assert.Equal(1, pager.PageCount);
        Assert.True(Game.Find("StoryControls/Previous").activeSelf);

        Run("frames 241");   // over 8 s on a page turns it
        Assert.Equal(2, pager.PageCount);
        // From page 2 the taps end on page 5, the last. Play shows, and Next and the skip button
        // hide.
        Run("tap StoryControls/Next", "tap StoryControls/Next", "tap StoryControls/Next", "tap StoryControls/Next", "frames 1");
        Assert.Equal(5, pager.PageCount);
        Assert.True(Game.Find("StoryControls/Play").activeSelf);
        Assert.False(Game.Find("StoryControls/Next").activeSelf);
        Assert.False(Game.Find("StoryControls/Anchor/Button").activeSelf);

        Run("frames 295");   // the last page waits 10 s
        // With the frame from the taps, 296 frames at 30 a second is about 9.9 s, under the last
        // page's wait, so the menu scene is still up.
        Assert.Equal(Game.MenuIndex, Application.loadedLevel);
        Run("wait scene 1");
        Assert.Equal("Level_1", Application.loadedLevelName);
    }

    /// <summary>The skip button loads at once; with the page timer off, AutoLoad loads after 70 s.</summary>
    [Theory]
    [InlineData("tap StoryControls/Anchor/Button", 0, 1)]
    [InlineData("set ComicPager ButtonEvents.enabled false", 2095, 10)]
    public void PagerSkipAndItsSeventySecondTimerOpenTheFirstLevel(string command, int before, int after)
    {
        ToMenu("pref Skip_Enable int 1");
        // With the skip tap, level 1 is loaded one frame later. With ButtonEvents disabled, 2095
        // frames is 69.8 s at 30 a second and the menu is still loaded; 10 more frames make 70.2
        // s, past AutoLoad's time.
        Run("active ComicPager true", command, "frames " + before);
        Assert.Equal(Game.MenuIndex, Application.loadedLevel);
        Run("frames " + after);
        Assert.Equal(1, Application.loadedLevel);
    }

    // ------------------------------------------------------------------ main menu and back key

    [Fact]
    public void PlayOpensTheWorldsAndTheBackKeyWalksBackToQuit()
    {
        // The 40 saved diamonds reach the world-select label.
        ToMainMenu("pref Total_Diamond int 40");
        Run("tap Play", "frames 5");
        Assert.Equal(7, Back);
        Assert.True(Entered("Level1"));
        Assert.Equal("40", Get<UILabel>("Tot_dimonds").text);

        // World 1's grid runs from Level_1 to Level_15; Level_16 belongs to world 2.
        Run("tap Level1", "frames 5");
        Assert.Equal(1, Back);
        Assert.True(Entered("Level_15"));
        Assert.False(Entered("Level_16"));

        // Escape from the grid returns to the worlds (7) and closes the grid. The Back button then
        // goes on to the main menu (0).
        Escape();
        Assert.Equal(7, Back);
        Assert.False(Entered("Level_15"));
        Run("tap Back", "frames 5");
        Assert.Equal(0, Back);
        Assert.False(Entered("Level1"));
        Assert.True(Entered("Menu_BtnPanel", "Enter"));

        // The first Escape on the main menu only asks (-1). The second, while asked, quits.
        Escape();
        Assert.Equal(-1, Back);
        Assert.False(Application.quitRequested);
        Escape();
        Assert.True(Application.quitRequested);
    }

    [Theory]
    [InlineData("tap Settings", 8, 0)]
    [InlineData("tap Info", 9, 0)]
    [InlineData("tap Store", 3, 0)]
    [InlineData("tap Social", 10, 0)]
    [InlineData("tap Play;tap Level2/Buy_btn", 4, 7)]
    [InlineData("tap Play;tap Level1;tap Level_1", 6, 1)]
    public void TheBackKeyLeavesEachScreenForTheOneBehindIt(string open, int opened, int behind)
    {
        ToMainMenu();
        // Each semicolon-separated step gets 5 frames before the next.
        foreach (string command in open.Split(';')) Run(command, "frames 5");
        Assert.Equal(opened, Back);
        Escape();
        Assert.Equal(behind, Back);
        // Leaving a screen by the back key clears the settings flag and does not quit.
        Assert.False(SocialNew_Menu.instance.IsSettings);
        Assert.False(Application.quitRequested);
    }

    [Fact]
    public void WhileAVideoPlaysTheWorldAndBackButtonsDoNothing()
    {
        ToMainMenu("pref totalLevelPlayed int 15");
        // totalLevelPlayed 15 offers the world-2 star video. While it plays, taps on Level1 and
        // Back are ignored, so the code stays 7.
        Run("tap Play", "frames 5", "tap Watchvido_4strs2wrld", "frames 2", "tap Level1", "tap Back", "frames 2");
        Assert.Equal(7, Back);
        // After 40 frames the video is over and Level1 opens the grid.
        Run("frames 40", "tap Level1", "frames 2");
        Assert.Equal(1, Back);
    }

    [Fact]
    public void OlderMenuControllerAsksBeforeQuittingAndOpensTheGallery()
    {
        ToMainMenu();
        // The older controller keeps its own code in Buttons.change: -1 while the doyou question
        // is up, 0 main menu, 1 gallery or worlds, 2 a world's levels.
        Escape();
        Assert.Equal(-1, Buttons.change);
        Assert.True(Entered("doyou"));
        Run("tap no", "frames 1");
        Assert.Equal(0, Buttons.change);
        Assert.False(Entered("doyou"));

        // World 2 is locked here. Tapping it shows the notification and stays on the main menu.
        Run("tap Level2", "frames 1");
        Assert.True(Get<UILabel>("UI Root1/Notification").enabled);
        Assert.Equal(0, Buttons.change);

        Run("tap Gallery", "frames 1");
        // The gallery shows by panel alpha: 1 open, 0 shut.
        Assert.Equal(1f, Get<UIPanel>("6Gallery1").alpha);
        Assert.Equal(1, Buttons.change);
        Run("tap Back", "frames 1");
        Assert.Equal(0f, Get<UIPanel>("6Gallery1").alpha);
        Assert.Equal(0, Buttons.change);

        // The back key closes the gallery as Back does.
        Run("tap Gallery", "frames 1");
        // Escape in the gallery also hides the backdrop texture and brings back the Play and Title
        // sprites.
        Escape();
        Assert.Equal(0f, Get<UIPanel>("6Gallery1").alpha);
        Assert.False(Get<UISprite>("UI Root/Texture").enabled);
        Assert.True(Get<UISprite>("Play").enabled && Get<UISprite>("Title").enabled);
    }

    [Fact]
    public void OlderMenuControllerBackKeyHidesTheThirdWorldsLevels()
    {
        ToMainMenu("pref openworld3 int 1");
        // openworld3 lets Level3 open world 3's levels, Level3_1 to Level3_15, at code 2.
        Run("tap Play", "frames 1", "tap Level3", "frames 1");
        Assert.Equal(2, Buttons.change);
        Assert.True(Entered("Level3_1") && Entered("Level3_15"));
        // Escape hides them and returns to the worlds, code 1.
        Escape();
        Assert.Equal(1, Buttons.change);
        Assert.False(Entered("Level3_1") || Entered("Level3_15"));
        Assert.True(Entered("UI Root1/Level1"));
    }

    [Fact]
    public void ThePitBehindTheMenuRisesWrapsAndReleasesBatVolleys()
    {
        ToMainMenu();
        Transform pit = Game.Find("Pit").transform;
        // The pit's height before it starts rising.
        float start = pit.position.y;
        Run("frames 100");
        // 100 frames raise it by 10, so 0.1 a frame, while the pit camera looks straight down at
        // 90 degrees.
        Assert.Equal(start + 10f, pit.position.y, 2);
        Assert.Equal(new Vector3(90, 0, 0), Game.Find("PitCamera").transform.eulerAngles);

        Run("frames 50");
        var bats = Engine.Objects.Where(o => o.name == "Bats(Clone)").ToList();
        Assert.NotEmpty(bats);
        // Bats come in volleys of three, and each volley plays one batcave clip on BatCubes1.
        Assert.Equal(0, bats.Count % 3);
        Assert.Equal(bats.Count / 3, Get<AudioSource>("BatCubes1").playedOneShots.Count(c => c.name == "batcave"));

        Run("frames 250");
        // 250 frames later every clone is gone, while the Bats template stays in the scene.
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Bats(Clone)");
        Assert.NotNull(Game.Find("Bats"));
        Run("frames 700");
        // After 700 more frames the pit has gone back below 0.
        Assert.True(pit.position.y < 0);
    }

    // ------------------------------------------------------------------ level select

    [Fact]
    public void LevelSelectLocksShowsStarsAndOkOpensTheLevelWithFreshLives()
    {
        // Level 1 has two stars and totalLevelPlayed 2 opens levels up to 3. Life 0 and 9 diamonds
        // are there to see Ok reset them.
        ToMainMenu(Stars(1, 1, 2).Concat(new[] { "pref totalLevelPlayed int 2", "pref life int 0", "pref diamonds int 9" }).ToArray());
        Run("tap Play", "frames 5", "tap Level1", "frames 5");
        Assert.False(Get<SubLevelButtons>("Level_3").locked);
        Assert.True(Get<SubLevelButtons>("Level_4").locked);
        // Star sprites show by alpha: level 1's second star is lit and its third dark. The star1
        // pref reads 2.
        Assert.Equal(1f, Get<UISprite>("Level_1/star2").alpha);
        Assert.Equal(0f, Get<UISprite>("Level_1/star3").alpha);
        Assert.Equal(2, Pref("star1"));

        // A locked level does nothing, and the grid stays up at code 1.
        Run("tap Level_4", "frames 2");
        Assert.Equal(1, Back);
        // Level_3 opens the detail page, code 6. After 60 frames it has slid to its shown height
        // with level 3's diamond count and time.
        Run("tap Level_3", "frames 60");
        Assert.Equal(6, Back);
        Assert.Equal(-77.6f, Game.Find("Detail_Page").transform.localPosition.y, 1);
        Assert.Equal("3", Get<UILabel>("Level_No").text);
        Assert.Equal("7", Get<UILabel>("DimondLabel_Ac").text);
        Assert.Equal("00:12", Get<UILabel>("TimeLabel_Ac").text);

        // Ok sets 2 lives and checkpoint 1, clears the diamond count and starts BigTimer before
        // the level loads.
        Run("tap Detail_Page/Ok");
        Assert.Equal(2, Pref("life"));
        Assert.Equal(1, Pref("checkpoint"));
        Assert.Equal(0, Pref("diamonds"));
        Assert.True(BigTimer.m_startTimer);
        Run("wait scene Level_3");
    }

    [Fact]
    public void DetailPageFollowsTheChosenLevelNotTheLastPlayedAndClosesToTheGrid()
    {
        // These are leftovers from another level. CurrLevelNo 7 must not decide what the page
        // shows, and the 99 s star time must come through untouched.
        gameplayGUIBtns.CurrLevelNo = 7;
        coillisiontest.TimeElapsed4Star = 99f;
        ToMainMenu(Stars(2, 2, 3).Concat(new[] { "pref totalLevelPlayed int 2" }).ToArray());
        Run("tap Play", "frames 5", "tap Level1", "frames 5", "tap Level_2", "frames 2");
        Assert.Equal("2", Get<UILabel>("Level_No").text);
        Assert.Equal("8", Get<UILabel>("DimondLabel_Ac").text);
        // Level 2's page shows 8 diamonds and sets maxDiamond to 8.
        Assert.Equal(8, coillisiontest.maxDiamond);
        Assert.Equal(99f, coillisiontest.TimeElapsed4Star);
        Assert.Equal(1f, Get<UISprite>("Detail_Page/star3").alpha);

        // Close slides the page back out to y 1000 and returns to the grid, code 1.
        Run("tap Detail_Page/Close", "frames 60");
        Assert.Equal(1, Back);
        Assert.Equal(1000f, Game.Find("Detail_Page").transform.localPosition.y, 0);
    }

    // ------------------------------------------------------------------ world unlock

    [Fact]
    public void FortyThreeStarsOpenTheSecondWorld()
    {
        // 13 levels at 3 stars and 2 levels at 2 make 39 + 4 = 43.
        ToMainMenu(Stars(1, 13, 3).Concat(Stars(14, 15, 2)).Concat(new[] { "pref totalLevelPlayed int 15" }).ToArray());
        Assert.Equal(1, Pref("openworld2"));
        // With world 2 open, its lock and buy button are gone and its star video is hidden as soon
        // as the menu is up.
        Assert.Null(Game.Find("Lock_2"));
        Assert.Null(Game.Find("Level2/Buy_btn"));
        Assert.False(Game.Find("Watchvido_4strs2wrld").activeSelf);
        Run("tap Play", "frames 5", "tap Level2", "frames 5");
        Assert.Equal(1, Back);
        Assert.True(Entered("Level_16"));
    }

    [Fact]
    public void OneStarShortTheWorldStaysShutUntilAStarVideo()
    {
        // 14 levels at 3 stars make 42, one short of 43. Notification2 shows the 1 still needed,
        // and Level2 leaves the screen at the worlds.
        ToMainMenu(Stars(1, 14, 3).Concat(new[] { "pref totalLevelPlayed int 14" }).ToArray());
        Assert.Equal(0, Pref("openworld2"));
        Assert.Equal("1", Get<UILabel>("Notification2").text);
        Assert.False(Game.Find("Watchvido_4strs2wrld").activeSelf);
        Run("tap Play", "frames 5", "tap Level2", "frames 5");
        Assert.Equal(7, Back);

        // With totalLevelPlayed raised to 15, the star video's reward sets starrewardedforads2wrld
        // and opens world 2.
        Run("pref totalLevelPlayed int 15", "frames 1", "tap Watchvido_4strs2wrld", "frames 45");
        Assert.Equal(1, Pref("starrewardedforads2wrld"));
        Assert.Equal(1, Pref("openworld2"));
        Assert.Null(Game.Find("Lock_2"));
    }

    [Fact]
    public void BoughtSecondWorldOpensWithAllItsLevels()
    {
        // The purchase is marked paid before the Unlock 2 tap.
        AndroidInAppPurchaseManager.MarkPaid("unlock_ujjo");
        ToMainMenu(Stars(17, 17, 1).Concat(new[] { "pref totalLevelPlayed int 15" }).ToArray());
        // Level 17 is saved with one star. The buy button leads to the Unlock 2 button.
        Run("tap Play", "frames 5", "tap Level2/Buy_btn", "frames 5", "tap \"Unlock 2\"", "frames 5");
        Assert.Equal(1, Pref("openworld2"));
        Assert.Null(Game.Find("Lock_2"));
        Assert.False(Get<UIButton>("Unlock 2").isEnabled);
        // Every level of world 2 unlocks, up to Level_30, though only 15 levels have been played.
        // Unearned star sprites are removed, so Level_17 keeps only star1.
        Assert.False(Get<SubLevelButtons>("Level_30").locked);
        Assert.Null(Game.Find("Level_30/lock"));
        Assert.NotNull(Game.Find("Level_17/star1"));
        Assert.Null(Game.Find("Level_17/star2"));

        Run("tap StorePage/Close", "frames 5");
        // Closing the store returns to the worlds, 7.
        Assert.Equal(7, Back);
    }

    [Fact]
    public void ThirdWorldOpensByTheSecondWorldsStarsOrItsVideo()
    {
        // World 2's levels 16 to 29 at 3 stars give 42. startocollectw3 shows 1 more is needed, so
        // world 3 stays shut and its video shows.
        ToMainMenu(Stars(16, 29, 3).Concat(new[] { "pref openworld2 int 1", "pref totalLevelPlayed int 30" }).ToArray());
        Assert.Equal(0, Pref("openworld3"));
        Assert.Equal(1, CollectStars.startocollectw3);
        Assert.True(Game.Find("Watchvido_4strs3wrld").activeSelf);
        Run("tap Play", "frames 5", "tap Watchvido_4strs3wrld", "frames 45");
        Assert.Equal(1, Pref("openworld3"));
        Assert.Null(Game.Find("Lock_3"));
    }

    // ------------------------------------------------------------------ settings and sound

    [Fact]
    public void SettingsSlidersAreSavedOnCloseAndSetTheVolumes()
    {
        ToMainMenu("pref sfx float 0.5", "pref music float 0.5");
        // Moving the sliders changes the SoundObject and Cam volumes at once, but the sfx pref
        // keeps its 0.5 until the panel closes.
        Run("tap Settings", "frames 5", "set SFX UISlider.value 0.8", "set Music UISlider.value 0.3", "frames 2");
        Assert.Equal(8, Back);
        Assert.Equal(0.8f, Get<AudioSource>("SoundObject").volume, 3);
        Assert.Equal(0.3f, Get<AudioSource>("Cam").volume, 3);
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("sfx"));

        // Close writes both slider values and returns to the main menu.
        Run("tap Stting/Close", "frames 1");
        Assert.Equal(0, Back);
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("sfx"));
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("music"));

        // Reloading reads the saved values back into the sliders.
        Run("load 46", "frames 2");
        Assert.Equal(0.8f, Get<UISlider>("SFX").value);
        Assert.Equal(0.3f, Get<UISlider>("Music").value);
    }

    [Fact]
    public void LeavingSettingsByTheBackKeySavesTheVolumes()
    {
        ToMainMenu("pref sfx float 0.5");
        Run("tap Settings", "frames 5", "set SFX UISlider.value 0.8");
        // Leaving by Escape saves as Close does.
        Escape();
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("sfx"));
    }

    [Fact]
    public void MusicAndSoundTogglesMuteAndShowTheirState()
    {
        ToMainMenu();
        // BG_Music writes mutesounds and mutes Cam. BG_Sounds writes mutebg and mutes SoundObject.
        // Each sprite switches to its _off name.
        Run("tap BG_Music", "frames 2");
        Assert.Equal(1, Pref("mutesounds"));
        Assert.Equal("music_off", Get<UISprite>("BG_Music").spriteName);
        Assert.True(Get<AudioSource>("Cam").mute);
        Run("tap BG_Sounds", "frames 2");
        Assert.Equal(1, Pref("mutebg"));
        Assert.Equal("sound_off", Get<UISprite>("BG_Sounds").spriteName);
        Assert.True(Get<AudioSource>("SoundObject").mute);

        // A second tap on each turns it back: both prefs 0, both sources unmuted.
        Run("tap BG_Music", "tap BG_Sounds", "frames 2");
        Assert.Equal(0, Pref("mutesounds") + Pref("mutebg"));
        Assert.False(Get<AudioSource>("Cam").mute || Get<AudioSource>("SoundObject").mute);
        Assert.Equal("music_on", Get<UISprite>("BG_Music").spriteName);
    }

    [Fact]
    public void OlderSettingsTogglesStartFromTheSavedChoiceAndFlipIt()
    {
        ToMainMenu("pref mutebg int 1");
        // With mutebg 1 the music toggle starts on Group-2-3 and the sound toggle on Group-1-3.
        // One tap each swaps both the prefs and the sprites.
        Assert.Equal("Group-2-3", Get<UISprite>("MusicToggle").spriteName);
        Assert.Equal("Group-1-3", Get<UISprite>("SoundToggle").spriteName);
        Run("tap MusicToggle", "tap SoundToggle", "frames 1");
        Assert.Equal(0, Pref("mutebg"));
        Assert.Equal(1, Pref("mutesounds"));
        Assert.Equal("Group-1-3", Get<UISprite>("MusicToggle").spriteName);
        Assert.Equal("Group-2-3", Get<UISprite>("SoundToggle").spriteName);
    }

    [Fact]
    public void SocialToggleSpreadsItsButtonsAndGathersThemAgain()
    {
        ToMainMenu();
        // After 90 frames the buttons have spread, FaceBook to y 150 and Achievements to 450, at
        // code 10. A second tap gathers them back to 0.
        Run("tap Social", "frames 90");
        Assert.Equal(10, Back);
        Assert.Equal(150f, Game.Find("Social_Btns/FaceBook").transform.localPosition.y, 0);
        Assert.Equal(450f, Game.Find("Social_Btns/Achievements").transform.localPosition.y, 0);
        Run("tap Social", "frames 90");
        Assert.False(SocialNew_Menu.instance.IsSettings);
        Assert.Equal(0f, Game.Find("Social_Btns/Achievements").transform.localPosition.y, 0);
    }

    // ------------------------------------------------------------------ scene fades

    [Fact]
    public void FadeByIndexCoversTheScreenLoadsAndFadesBackIn()
    {
        ToMenu("pref Skip_Enable int 1");
        int loads = Game.SceneLoads;
        // 19 frames take Fader.alpha to 0.95, 0.05 a frame, with no load yet.
        Run("tap SkipToMenu", "frames 19");
        Assert.Equal(0.95f, Fader.alpha, 3);
        Assert.Equal(loads, Game.SceneLoads);
        // The 20th frame brings the alpha to 1 and loads the scene once. The fade turns to
        // fade-in, and the audio fader follows.
        Run("frames 1");
        Assert.Equal(loads + 1, Game.SceneLoads);
        Assert.Equal(Game.MenuIndex, Application.loadedLevel);
        Assert.True(Fader.isFadeIn);
        Assert.Equal(AudioManager.Fade.In, AudioManager.fader);
        Assert.NotNull(Game.Find("Fader"));

        // 21 more frames fade back to 0 or below, and the Fader object is destroyed.
        Run("frames 21");
        Assert.Null(Game.Find("Fader"));
        Assert.True(Fader.alpha <= 0f);
        Assert.Equal(1, Pref("Firsttimeplay"));
    }

    // ------------------------------------------------------------------ return to scene 0

    [Fact]
    public void ReloadReturnsToSceneZeroAndOnIntoTheMenu()
    {
        ToMainMenu();
        // Reload goes back to scene 0 with FromLevels 0, so the menu reopens without the world
        // buttons.
        Run("tap Settings", "frames 5", "tap Stting/Reload", "frames 1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(0, Pref("FromLevels"));
        Run("wait scene ComicStoryNew");
        Assert.False(Entered("Level1"));
    }

    [Fact]
    public void HomeReloadReturnsThroughSceneZeroToTheWorldButtons()
    {
        ToMainMenu();
        // HomeReload sets FromLevels 1. The menu resets it to 0 and opens the world buttons
        // instead.
        Run("tap Settings", "frames 5", "tap HomeReload", "frames 1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, Pref("FromLevels"));
        Run("wait scene ComicStoryNew");
        Assert.Equal(0, Pref("FromLevels"));
        Assert.True(Entered("Level1"));
        Assert.True(Entered("Play", "exit"));
        Assert.Equal(1, Buttons.change); // world select, whichever button started last
        Escape();
        Assert.Equal(0, Buttons.change);
        Assert.False(Entered("Level1"));
    }
}
