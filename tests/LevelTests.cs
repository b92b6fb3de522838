/*
 * Drives level scenes of the host through scripted commands (swipes, trigger contacts, button
 * presses, taps and frame steps) and then checks the player's position and yaw, animation clips,
 * saved prefs and static game flags. Level loads scene 0 and writes prefs before the level scene
 * loads, so the level starts from them. Up and ToRope chain a swipe with a contact pair that ends
 * the hand's touch on one stone before it begins on the next, which walks the hand up the stones.
 * Do wraps Run and fails on any "error:" in the output. Frame counts stand for time at 1/30 s a
 * frame, as the timer assertions show, so thirty frames are one second in the numbers below.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// A level's play: swipe jumps, the rope and the ladder, the knife, falls, lives and respawns,
/// diamonds, checkpoint saves and the earn-diamonds panel, the level timer and the detail page.
/// Each test plays a level scene of the host (example/LevelScene.cs) through its input commands.
/// </summary>
public class LevelTests : Fresh
{
    /// <summary>Runs host commands; a mistyped command or a missing object fails the test.</summary>
    string Do(params string[] lines)
    {
        // Run returns everything the host printed for these lines, so checking it for "error:"
        // turns a bad command or object name into a failure instead of a skipped step.
        string output = Run(lines);
        Assert.DoesNotContain("error:", output);
        return output;
    }

    /// <summary>
    /// Opens the level after scene 0 (the loader's services), with these saved prefs ("KEY int
    /// VALUE"); with no lives saved it gives 2 and reloads itself, and the hand starts on the stone
    /// under the player.
    /// </summary>
    void Level(int n, params string[] prefs)
    {
        // Logging off keeps the output to command results, and the two frames after scene 0 let
        // its services start before any pref is written.
        Do("log off", "load 0", "frames 2");
        // Each pref is written after scene 0 and before the level, so the level reads it when it
        // starts; the format is "KEY type VALUE", for example "life int 2".
        foreach (string pref in prefs) Do("pref " + pref);
        // Three frames give the level's start-up scripts time to place the player and read the
        // prefs before a test acts.
        Do("load Level_" + n, "frames 3");
    }

    /// <summary>Swipes up from stone `from` and lands on the next one.</summary>
    void Up(int from)
    {
        // Twenty frames are two-thirds of a second, long enough for the jump to land before the
        // hand leaves stone `from` and touches stone from + 1.
        Do("swipe up", "frames 20", "contact end trigger HandCube Stone_" + from, "contact begin trigger HandCube Stone_" + (from + 1));
    }

    /// <summary>Climbs from the start to the rope (or ladder) foot at y 52, taking the knife on stone 2 if asked.</summary>
    void ToRope(int level, bool knife)
    {
        // Steps 0, 1 and 2 take the hand from stone 0 to stone 3, and the knife is touched right
        // after step 1, while the hand is on stone 2.
        for (int step = 0; step < 3; step++)
        {
            Up(step);
            if (step == 1 && knife) Do("contact begin trigger HandCube Knife");
        }
        // The fourth jump leaves stone 3 for the level's climb object, named by ClimbName, which
        // puts the player at y 52, four jumps of 13.
        Do("swipe up", "frames 20", "contact end trigger HandCube Stone_3", "contact begin trigger HandCube " + LevelScene.ClimbName(level));
    }

    /// <summary>Where a finger touches the screen to hit that object, dx to the right of its centre, through the level camera.</summary>
    static string PointerAt(string name, float dx)
    {
        Camera cam = Find("Camera").GetComponent<Camera>();
        // Subtracting the camera position and undoing its rotation moves the target, shifted dx
        // along world x, into camera space, so local.z is its distance in front of the lens.
        Vector3 local = Quaternion.Inverse(cam.transform.rotation) * (Find(name).transform.position + new Vector3(dx, 0f, 0f) - cam.transform.position);
        // This is the tangent of half the vertical view angle; the horizontal spread is this value
        // times the aspect.
        float tan = Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
        // Perspective division maps the view to -1..1, which is then scaled to pixels; a point
        // straight ahead (local.x 0) lands at Screen.width / 2, and one at local.x = local.z * tan
        // * aspect lands on the right edge.
        float x = (local.x / (local.z * tan * cam.aspect) + 1f) * Screen.width / 2f;
        float y = (local.y / (local.z * tan) + 1f) * Screen.height / 2f;
        // Invariant culture keeps a point as the decimal mark, so the host reads the coordinates
        // the same way under any locale.
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, "pointer {0} {1}", x, y);
    }

    /// <summary>
    /// The one frame after the click lets the tap's handler run before the test checks anything.
    /// </summary>
    void TapOn(string name, float dx = 0f) { Do(PointerAt(name, dx), "click", "frames 1"); }

    static Vector3 Player { get { return Find(LevelScene.Player).transform.position; } }
    static float Yaw { get { return Find(LevelScene.Player).transform.eulerAngles.y; } }
    /// <summary>
    /// Body reads the player object that PlayerController holds, so clip checks follow the object
    /// the controller moves.
    /// </summary>
    static Animation Body { get { return PlayerController.player.GetComponent<Animation>(); } }
    static int Pref(string key) { return PlayerPrefs.GetInt(key); }
    static string Text(string label) { return Game.Find(label).GetComponent<UILabel>().text; }
    static Vector3 PanelAt(string name) { return Game.Find(name).transform.localPosition; }

    // ------------------------------------------------------------------ swipes

    [Fact]
    public void SwipesJumpUpAndDownThirteenUnitsAndTurnTwentyDegreesAfterTheirDelays()
    {
        Level(2);
        // Seven frames are 0.233 s, under the take-off delay, so the player is still at y 0.
        Do("swipe up", "frames 7");
        Assert.Equal(0f, Player.y);                 // 0.25 s to take off
        // Twenty frames in all (0.667 s) finish the jump, and the contacts hand the hand from
        // stone 0 to stone 1, one step of 13.
        Do("frames 13", "contact end trigger HandCube Stone_0", "contact begin trigger HandCube Stone_1");
        Assert.Equal(13f, Player.y);

        // Eight frames are 0.267 s, short of the 0.285 s wait, so the yaw is still 0.
        Do("swipe right", "frames 8");
        Assert.Equal(0f, Yaw);                      // 0.285 s before the turn
        // After 20 frames the 20-degree turn is done; precision 3 absorbs float drift in the Euler
        // angle.
        Do("frames 12");
        Assert.Equal(20f, Yaw, 3);

        // An upper-left swipe both climbs a stone (13 to 26) and turns back 20 degrees, which
        // cancels the earlier right turn and leaves a yaw of 0.
        Do("swipe upperleft", "frames 30", "contact end trigger HandCube Stone_1", "contact begin trigger HandCube Stone_2");
        Assert.Equal(26f, Player.y);
        Assert.Equal(0f, Yaw, 3);

        // The down swipe drops one stone, 26 to 13, and by now the first swipe has started the
        // level timer.
        Do("frames 10", "swipe down", "frames 20");
        Assert.Equal(13f, Player.y);
        Assert.True(BigTimer.m_startTimer);
    }

    [Fact]
    public void Level1TakesOnlyUpSwipes()
    {
        Level(1);
        // Each refused swipe gets as many frames as a real jump or turn would need, so a refused
        // move cannot pass merely because the wait was too short.
        Do("swipe left", "frames 20", "swipe right", "frames 20", "swipe down", "frames 20", "swipe upperleft", "frames 30", "swipe upperright", "frames 30");
        Assert.Equal(Vector3.zero, Player);
        Assert.Equal(0f, Yaw);
        Do("swipe up", "frames 20");
        Assert.Equal(13f, Player.y);
    }

    [Fact]
    public void DiagonalsAreRefusedWhileTheHandIsInACrossJumpLock()
    {
        Level(2);
        // While the hand is inside the CrossJump_Lock trigger the diagonal is ignored; once that
        // contact ends, the same swipe climbs 13 and turns 20.
        Do("contact begin trigger HandCube CrossJump_Lock", "swipe upperright", "frames 30");
        Assert.Equal(Vector3.zero, Player);
        Do("contact end trigger HandCube CrossJump_Lock", "swipe upperright", "frames 30");
        Assert.Equal(13f, Player.y);
        Assert.Equal(20f, Yaw, 3);
    }

    [Fact]
    public void ASwipeWhileAJumpRunsIsRefused()
    {
        Level(2);
        // The swipes sent two, three and twelve frames into the first jump are all dropped: only
        // one jump lands (y 13, not 26) and no turn happens.
        Do("swipe up", "frames 2", "swipe right", "swipe upperright", "frames 1", "swipe upperleft", "frames 9", "swipe up", "frames 20");
        Assert.Equal(13f, Player.y);
        Assert.Equal(0f, Yaw);

        // The left and up swipes sent two frames into the right turn are dropped, so the yaw ends
        // at 20 and the height stays at 13.
        Do("swipe right", "frames 2", "swipe left", "swipe up", "frames 30");
        Assert.Equal(13f, Player.y);
        Assert.Equal(20f, Yaw, 3);
    }

    // ------------------------------------------------------------------ rope and ladder

    [Fact]
    public void HoldingTheClimbButtonClimbsTheRopeToItsEndAndTheSlideButtonSlidesDown()
    {
        Level(1);
        ToRope(1, false);
        Assert.True(PlayerController.onRopeMove);
        // Thirty frames are one second of climbing from the foot at y 52.
        Do("press Rope_Up_Btn", "frames 30");
        Assert.Equal(56f, Player.y, 2);             // 4 units a second
        // After 195 frames (6.5 s) the climb reaches 52 + 26 = 78, and with Rope_1_End touched the
        // extra 30 frames add nothing.
        Do("frames 165", "contact begin trigger HandCube Rope_1_End", "frames 30", "release Rope_Up_Btn");
        Assert.Equal(78f, Player.y, 2);             // the rope's end holds the climb there

        // The end contact is cleared first so it cannot hold the slide, and 15 frames are exactly
        // the half-second wait.
        Do("contact end trigger HandCube Rope_1_End", "press Rope_Down_Btn", "frames 15");
        Assert.Equal(78f, Player.y, 2);             // half a second before the slide
        // The next 30 frames are one second of sliding, 78 - 8 = 70; precision 0 absorbs any
        // part-frame difference.
        Do("frames 30", "release Rope_Down_Btn");
        Assert.Equal(70f, Player.y, 0);             // 8 units a second
    }

    [Fact]
    public void AboveLevel30TheButtonsClimbAndDescendALadder()
    {
        Level(31);
        ToRope(31, false);
        // On the ladder the same button climbs 4 units in 30 frames and plays the "ladder" clip.
        Do("press Rope_Up_Btn", "frames 30", "release Rope_Up_Btn");
        Assert.Equal(56f, Player.y, 0);
        Assert.True(Body.IsPlaying("ladder"));
        Do("press Rope_Down_Btn", "frames 8");
        Assert.Equal(56f, Player.y, 2);             // 0.3 s of the turn-round clip first
        // After 40 frames in all the player is back at the foot, y 52 to whole units, with the
        // downward clip playing.
        Do("frames 32", "release Rope_Down_Btn");
        Assert.Equal(52f, Player.y, 0);
        Assert.True(Body.IsPlaying("ladder_Down"));
    }

    [Fact]
    public void BothButtonsHeldTogetherMoveNothingAndSlidingOffTheRopesFootIsAFall()
    {
        Level(1);
        ToRope(1, false);
        // With both buttons held the player stays at the foot, y 52.
        Do("press Rope_Up_Btn", "press Rope_Down_Btn", "frames 30");
        Assert.Equal(52f, Player.y, 2);
        // Holding only the down button for 20 frames keeps the player at the foot; ending the rope
        // contact there switches gravity on and plays the fall clip.
        Do("release Rope_Up_Btn", "frames 20", "contact end trigger HandCube Rope_1", "frames 1");
        Assert.True(PlayerController.player.GetComponent<Rigidbody>().useGravity);
        Assert.True(Body.IsPlaying("StoneMiss_Fall"));
        // Thirty frames, one second, take the fall past its grace, so one of the two default lives
        // is lost.
        Do("frames 30");
        Assert.Equal(1, Pref("life"));
    }

    // ------------------------------------------------------------------ knife

    [Fact]
    public void TheKnifeTakenOnTheWayIsThrownAtTheAttackerTappedWhileItAttacks()
    {
        Level(2);
        ToRope(2, true);
        // Touching Knife during the climb sets the static KnifeEnable flag and shows the knife
        // icon.
        Assert.True(Collect_coll.KnifeEnable);
        Assert.True(Find("L_Knifes").GetComponent<Renderer>().enabled);
        // A hundred frames climb the rope, and the attack-zone contact marks the side the attack
        // comes from.
        Do("press Rope_Up_Btn", "frames 100", "release Rope_Up_Btn", "contact begin trigger HandCube Attack_Zone_R");
        // TapOn hits the spider through the camera, so the throw needs the spider to be where
        // PointerAt projects it on screen.
        TapOn("Spider_R");
        Assert.True(Body.IsPlaying("RopKnife_Right"));
        Assert.Equal(1, PlayerController.rightcount);

        // On the stones, at the chameleon: once the throw's clip is over the player climbs on and may throw again.
        Level(2, "checkpoint int 3");
        // "checkpoint int 3" starts the level at CheckPoint2 on stone 8, and the knife and
        // attack-zone contacts are given there at once.
        Do("contact begin trigger HandCube Knife", "contact begin trigger HandCube Attack_Zone_R");
        TapOn("Camelion_R");
        Assert.True(Body.IsPlaying("Right_KnifeFull"));
        // Forty frames (1.33 s) let the throw's clip end, so the second tap throws again and
        // rightcount reaches 2.
        Do("frames 40");
        TapOn("Camelion_R");
        Assert.Equal(2, PlayerController.rightcount);
        // After the second clip a swipe climbs one stone, from 8 steps to 9.
        Do("frames 40", "swipe up", "frames 20");
        Assert.Equal(9 * LevelScene.Step, Player.y);
    }

    [Fact]
    public void NoThrowWithoutTheKnifeOutsideTheAttackOrWhileFallingAndOneThrowASide()
    {
        Level(2);
        ToRope(2, false);
        Do("press Rope_Up_Btn", "frames 100", "release Rope_Up_Btn", "contact begin trigger HandCube Attack_Zone_L");
        TapOn("Spider_L");
        Assert.Equal(0, PlayerController.leftcount);  // no knife yet

        // Taking the knife while leaving the zone separates the two conditions: the knife is held
        // but no attack is under way.
        Do("contact begin trigger HandCube Knife", "contact end trigger HandCube Attack_Zone_L");
        TapOn("Spider_L");
        Assert.Equal(0, PlayerController.leftcount);  // not under attack any more

        Do("contact begin trigger HandCube Attack_Zone_L");
        // The second tap comes 10 frames later, while the first knife is still out, so it adds no
        // throw.
        TapOn("Spider_L");
        Do("frames 10");
        TapOn("Spider_L");
        Assert.Equal(1, PlayerController.leftcount);  // the first throw is still the one
        Assert.True(PlayerController.LeftknifeActive);

        // Ending the rope contact starts a fall, and 12 frames into it a tap on the right spider
        // is refused even though its zone was entered.
        Do("contact begin trigger HandCube Attack_Zone_R", "contact end trigger HandCube Rope_1", "frames 12");
        TapOn("Spider_R");
        Assert.Equal(0, PlayerController.rightcount);
    }

    // ------------------------------------------------------------------ falls, lives, respawn

    [Fact]
    public void AFallCostsALifeAndTheLevelComesBackAtTheSavedCheckpoint()
    {
        Level(2, "life int 2", "checkpoint int 3");
        Assert.Equal(8 * LevelScene.Step, Player.y);   // CheckPoint2, flag 2's stone
        // After leaving stone 8, 20 frames (0.667 s) of falling are within the 0.8 s grace, so no
        // life is lost yet.
        Do("frames 5", "contact end trigger HandCube Stone_8", "frames 20");
        Assert.Equal(2, Pref("life"));
        // Twenty more frames make 40, or 1.33 s, which is past the grace, so the life count drops
        // from 2 to 1.
        Do("frames 20");
        Assert.Equal(1, Pref("life"));
        Assert.Null(Find("PlayerLight").transform.parent);   // the light stays where he fell
        Do("frames 5");
        // Five frames later the second heart is gone from the HUD.
        Assert.Null(Find("BG_heart2"));

        // SceneLoads counts loads, so the wait must add exactly one: the automatic reload at the
        // saved checkpoint.
        int loads = Game.SceneLoads;
        Do("wait scene Level_2");
        Assert.Equal(loads + 1, Game.SceneLoads);
        Assert.Equal(8 * LevelScene.Step, Player.y);
        Assert.Equal(1, Pref("life"));
        Assert.Null(Find("BG_heart2"));
        Assert.NotNull(Find("BG_heart1"));
    }

    [Fact]
    public void ALandingWithinEightTenthsOfASecondCostsNothing()
    {
        Level(2);
        int loads = Game.SceneLoads;
        // Fifteen frames (0.5 s) off the stone turn gravity on; touching the stone again within
        // the 0.8 s grace stops the fall.
        Do("contact end trigger HandCube Stone_0", "frames 15");
        Assert.True(PlayerController.player.GetComponent<Rigidbody>().useGravity);
        Do("contact begin trigger HandCube Stone_0", "frames 60");
        Assert.False(PlayerController.player.GetComponent<Rigidbody>().useGravity);
        // The landing also resets the fall timer to 0, so a later fall starts a fresh 0.8 s count.
        Assert.Equal(0f, coillisiontest.escape_timer);
        Assert.Equal(2, Pref("life"));
        Assert.Equal(loads, Game.SceneLoads);
        // The light stays parented to the player here, unlike after a fall that costs a life.
        Assert.NotNull(Find("PlayerLight").transform.parent);
    }

    [Fact]
    public void TheLastLifeEndsInGameOverAndALevelOpenedWithNoLivesStartsOver()
    {
        Level(2, "life int 1", "checkpoint int 2");
        int loads = Game.SceneLoads;
        // With one life left, 120 frames (4 s) of falling set lives to 0 and game over, and no
        // reload follows.
        Do("contact end trigger HandCube Stone_3", "frames 120");
        Assert.Equal(0, Pref("life"));
        Assert.True(coillisiontest.isgameover);
        Assert.Equal(loads, Game.SceneLoads);
        Assert.Null(Find("BG_heart1"));

        // Loading the level by hand with 0 lives makes it reset lives to 2 and the checkpoint to 1
        // and then reload itself, hence two loads.
        Do("load Level_2", "frames 3");
        Assert.Equal(loads + 2, Game.SceneLoads);   // reset, then reloaded
        Assert.Equal(2, Pref("life"));
        Assert.Equal(1, Pref("checkpoint"));
        Assert.Equal(Vector3.zero, Player);
        Assert.False(coillisiontest.isgameover);
    }

    [Fact]
    public void AHazardKillsAtOnceAndTakesTheRespawnMarkersWithIt()
    {
        Level(2);
        // Dead_Pin acts within two frames with no fall grace: gravity is on, the light is
        // released, CheckPoint1 is destroyed and blood particles are spawned.
        Do("contact begin trigger HandCube Dead_Pin", "frames 2");
        Assert.True(PlayerController.player.GetComponent<Rigidbody>().useGravity);
        Assert.Null(Find("PlayerLight").transform.parent);
        Assert.Null(Find("CheckPoint1"));
        Assert.NotNull(Find("Blood_Particle(Clone)"));
        Do("frames 30");
        Assert.Equal(1, Pref("life"));
    }

    // ------------------------------------------------------------------ diamonds

    [Fact]
    public void DiamondsCountOnTheHudAndThoseSavedAtACheckpointStayTakenAfterADeath()
    {
        Level(2, "Total_Diamond int 25");
        Up(0);
        // Taking Diamond_1 adds one to the HUD count and to the saved total (25 + 1 = 26), hides
        // the diamond and spawns a sparkle.
        Do("contact begin trigger HandCube Diamond_1", "contact end trigger HandCube Diamond_1", "frames 1");
        Assert.Equal("1", Text("BG_diamond/Label"));
        Assert.Equal("26", Text("Tot_Diamond"));
        Assert.False(Game.Find("Diamond_1").activeSelf);
        Assert.NotNull(Find("Diamond_Vfx(Clone)"));
        Do("contact begin trigger HandCube Diamond_1", "frames 1");   // taken and off: no contact
        Assert.Equal("1", Text("BG_diamond/Label"));
        // Diamond_2's yaw is read before 30 frames, one second, so the difference measures its
        // turn speed.
        float yaw = Find("Diamond_2").transform.eulerAngles.y;
        Do("frames 30");
        Assert.Equal(45f, Mathf.DeltaAngle(yaw, Find("Diamond_2").transform.eulerAngles.y), 2);   // a turn of 45 degrees a second

        Up(1);
        Up(2);
        // The save at CheckFlag_1 costs 20 diamonds (26 - 20 = 6) and moves the checkpoint to 2.
        Do("contact begin trigger HandCube CheckFlag_1", "frames 1", "tap SvePop", "frames 2", "contact end trigger HandCube CheckFlag_1");
        Assert.Equal(2, Pref("checkpoint"));
        // Taking Diamond_2 after the save gives a total of 6 + 1 = 7 and a HUD count of 2, and 85
        // frames outlast the sparkle's 80.
        Do("contact begin trigger HandCube Diamond_2", "frames 85");
        Assert.Null(Find("Diamond_Vfx(Clone)"));    // each sparkle goes after 80 frames
        Assert.Equal("2", Text("BG_diamond/Label"));
        Assert.Equal("7", Text("Tot_Diamond"));

        // A fall from stone 3 reloads the level at the checkpoint: Diamond_1, taken before the
        // save, stays off, while Diamond_2, taken after it, comes back; the HUD shows 1 and the
        // saved total stays at 7.
        Do("contact end trigger HandCube Stone_3", "frames 40", "wait scene Level_2", "frames 1");
        Assert.False(Game.Find("Diamond_1").activeSelf);
        Assert.True(Game.Find("Diamond_2").activeSelf);
        Assert.Equal("1", Text("BG_diamond/Label"));
        Assert.Equal(7, Pref("Total_Diamond"));

        Do("key down L", "frames 1", "key up L", "frames 1");   // a keyboard's L wipes no saved game
        Assert.Equal(new[] { 7, 2 }, new[] { Pref("Total_Diamond"), Pref("checkpoint") });
    }

    [Fact]
    public void ADiamondListKeptFromALevelWithFewerDiamondsIsStartedAfresh()
    {
        // This is set before the level loads, so the level finds a one-entry array at its start
        // and replaces it with one zero for each of its three diamonds.
        GameManager.collected = new[] { 1 };   // kept from a level with one diamond, taken
        Level(2, "life int 1", "checkpoint int 1");
        Assert.Equal(new[] { 0, 0, 0 }, GameManager.collected);
        Assert.True(Game.Find("Diamond_1").activeSelf);
    }

    [Fact]
    public void AFreshStartOfTheLevelBringsEveryDiamondBack()
    {
        Level(2, "Total_Diamond int 25");
        // Diamond_1 is taken and the checkpoint saved before the restart, so the restart has to
        // undo both the diamond and the saved position.
        Do("contact begin trigger HandCube Diamond_1", "contact begin trigger HandCube CheckFlag_1", "tap SvePop", "frames 1");
        Do("tap BG_pause", "frames 2", "tap BG_Restart", "wait scene Level_2", "frames 1");
        Assert.True(Game.Find("Diamond_1").activeSelf);
        Assert.Equal("0", Text("BG_diamond/Label"));
        Assert.Equal(Vector3.zero, Player);
    }

    // ------------------------------------------------------------------ checkpoint save and the earn-diamonds panel

    [Fact]
    public void ADoubleTapOnTheFlagSavesTheCheckpointForTwentyDiamonds()
    {
        Level(2, "Total_Diamond int 25");
        Up(0);
        Up(1);
        Up(2);
        // Touching the flag brings the save pop-up in (its Animator's Enter bool) and the badge
        // shows the saved total of 25.
        Do("contact begin trigger HandCube CheckFlag_1", "frames 1");
        Assert.True(Game.Find("SvePop").GetComponent<Animator>().GetBool("Enter"));
        Assert.Equal("25", Text("Count_label"));
        // The taps land 0.8 to the right of the flag's centre, and five frames (0.167 s) apart
        // they count as a double tap within half a second.
        TapOn("CheckFlag_1", 0.8f);
        Do("frames 5");
        TapOn("CheckFlag_1", 0.8f);
        Assert.Equal(2, Pref("checkpoint"));
        Assert.Equal(1, Pref("checkpoint_act1"));
        // 25 - 20 = 5 diamonds are left after the save.
        Assert.Equal(5, coillisiontest.totalDiamondToSave);
        // The saved time differs from the running timer by at most 0.04 s, a little over one
        // frame.
        Assert.InRange(BigTimer.m_tot_MilliSeconds - PlayerPrefs.GetFloat("CheckPointTime"), 0f, 0.04f);   // the time at the save
        Assert.True(Game.Find("CheckFlag_1/Morpher").activeSelf);
        Do("frames 90");
        Assert.Equal("5", Text("Count_label"));      // the badge counts the twenty down
        // Seventy more frames turn the diamond badge's Enter bool off.
        Do("frames 70");
        Assert.False(Game.Find("Diamond_Count").GetComponent<Animator>().GetBool("Enter"));
    }

    [Fact]
    public void OneTapOrTwoTapsMoreThanHalfASecondApartSaveNothing()
    {
        Level(2, "Total_Diamond int 25");
        Do("contact begin trigger HandCube CheckFlag_1", "frames 1");
        TapOn("CheckFlag_1", 0.8f);
        // Twenty frames are 0.667 s, more than half a second, so the two single taps save nothing:
        // the checkpoint stays 1 and the diamonds 25.
        Do("frames 20");
        TapOn("CheckFlag_1", 0.8f);
        Assert.Equal(1, Pref("checkpoint"));
        Assert.Equal(25, coillisiontest.totalDiamondToSave);
    }

    [Fact]
    public void ASavedCheckpointComesBackLitWithItsTimeAndIsNotSoldTwice()
    {
        Level(2, "Total_Diamond int 45");
        // Tapping SvePop saves without the double tap, and 45 - 20 leaves 25.
        Do("contact begin trigger HandCube CheckFlag_1", "frames 30", "tap SvePop", "frames 1");
        float saved = PlayerPrefs.GetFloat("CheckPointTime");
        // A fall from stone 0 reloads the level at the saved flag's stone, three steps up.
        Do("contact end trigger HandCube Stone_0", "frames 40", "wait scene Level_2");
        Assert.Equal(3 * LevelScene.Step, Player.y);
        // The timer resumes from the saved time plus one frame, 1/30 s.
        Assert.Equal(saved + 1f / 30f, BigTimer.m_tot_MilliSeconds, 2);
        Do("frames 1");
        Assert.True(Game.Find("CheckFlag_1/Morpher").activeSelf);
        // A second save at the lit flag is refused: the diamonds stay at 25 and the checkpoint at
        // 2.
        Do("contact begin trigger HandCube CheckFlag_1", "frames 1", "tap SvePop", "frames 1");
        Assert.Equal(25, coillisiontest.totalDiamondToSave);
        Assert.Equal(2, Pref("checkpoint"));
    }

    [Fact]
    public void TooFewDiamondsOpenTheEarnPanelAndStopTheGameUntilItCloses()
    {
        Level(2, "Total_Diamond int 5");
        // With 5 of the 20 diamonds needed, the save is refused and within 60 frames the earn
        // panel reaches the origin, with time, the timer and the pause button all stopped.
        Do("contact begin trigger HandCube CheckFlag_1", "frames 1", "tap SvePop", "frames 60");
        Assert.Equal(1, Pref("checkpoint"));
        Assert.Equal(Vector3.zero, PanelAt("NotEnouf_Dimnds"));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(BigTimer.m_startTimer);
        Assert.False(Game.Find("BG_pause").GetComponent<Collider>().enabled);

        // Closing the panel sends it to y 1000 and restarts time, the timer and the pause button.
        Do("tap Cart_Close", "frames 60");
        Assert.Equal(1000f, PanelAt("NotEnouf_Dimnds").y, 0);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(BigTimer.m_startTimer);
        Assert.True(Game.Find("BG_pause").GetComponent<Collider>().enabled);
    }

    [Fact]
    public void AWatchedVideoPaysDiamondsClosesThePanelAndTheSaveGoesThrough()
    {
        // The video reward is set before the level loads, so 5 + 15 = 20, exactly the save's
        // price.
        ChartboostSDK.Chartboost.Reward = 15;
        Level(2, "Total_Diamond int 5");
        Do("contact begin trigger HandCube CheckFlag_1", "frames 1", "tap SvePop", "frames 2", "tap Video_Text", "frames 90");
        Assert.Equal(20, coillisiontest.totalDiamondToSave);
        Assert.Equal(20, Pref("Total_Diamond"));
        Assert.Equal(1000f, PanelAt("NotEnouf_Dimnds").y, 0);
        Assert.Equal(1f, Time.timeScale);
        // The save then goes through, 20 - 20 = 0.
        Do("tap SvePop", "frames 1");
        Assert.Equal(2, Pref("checkpoint"));
        Assert.Equal(0, coillisiontest.totalDiamondToSave);
    }

    [Fact]
    public void DiamondsBoughtFromThePanelPayForTheSaveAndAnUnpaidPurchaseNothing()
    {
        Level(2, "Total_Diamond int 5");
        // Buy_text asks the store for diamonds_1000, and while that is unpaid the count stays at 5
        // and time runs again.
        Do("contact begin trigger HandCube CheckFlag_1", "frames 1", "tap SvePop", "frames 2", "tap Buy_text", "frames 20");
        Assert.Equal(new[] { "diamonds_1000" }, AndroidInAppPurchaseManager.PurchaseRequests);
        Assert.Equal(5, coillisiontest.totalDiamondToSave);
        Assert.Equal(1f, Time.timeScale);

        // Once the product is marked paid, a second buy adds 1000, so after the save 5 + 1000 - 20
        // = 985.
        AndroidInAppPurchaseManager.MarkPaid("diamonds_1000");
        Do("tap SvePop", "frames 2", "tap Buy_text", "frames 20", "tap SvePop", "frames 1");
        Assert.Equal(2, Pref("checkpoint"));
        Assert.Equal(985, coillisiontest.totalDiamondToSave);
        // The restart keeps the saved total of 985.
        Do("tap BG_pause", "frames 2", "tap BG_Restart", "frames 1");
        Assert.Equal(985, Pref("Total_Diamond"));
    }

    // ------------------------------------------------------------------ level timer and detail page

    [Fact]
    public void TheNextLevelOpensOnItsDetailPageWithTheTimerHeldUntilOk()
    {
        Level(1);
        // The End key ends level 1, and NextLevel opens level 2 on its detail page.
        Do("key down End", "frames 1", "key up End", "frames 50", "tap NextLevel", "wait scene Level_2", "frames 60");
        Assert.Equal(Vector3.zero, PanelAt("Detail_Page"));
        Assert.Equal("2", Text("Detail_Page/Level_No"));
        Assert.Equal(0, Pref("Next"));
        Assert.False(BigTimer.m_startTimer);
        float held = BigTimer.m_tot_MilliSeconds;
        // Until Start is tapped, a swipe moves nothing and the timer is held.
        Do("swipe up", "frames 30");
        Assert.Equal(0f, Player.y);
        Assert.Equal(held, BigTimer.m_tot_MilliSeconds);

        // Start sends the page to y 1200, and the timer then runs for 60 + 20 = 80 frames, or
        // 80/30 s.
        Do("tap Detail_Page/Start", "frames 60", "swipe up", "frames 20");
        Assert.Equal(1200f, PanelAt("Detail_Page").y, 0);
        Assert.Equal(13f, Player.y);
        Assert.Equal(held + 80f / 30f, BigTimer.m_tot_MilliSeconds, 2);
        Assert.Equal("00:03", Text("HUD/Timer"));
        Assert.True(Game.Find("BG_pause").GetComponent<Collider>().enabled);
    }

    [Fact]
    public void TheTimerRunsFromTheStartStopsAtTheEndAndShowsMinutesPastTen()
    {
        Level(2);
        // Sixty-two frames are 2.07 s, shown as 00:02.
        Do("frames 62");
        Assert.Equal("00:02", Text("HUD/Timer"));
        // Touching LevelEnd stops the timer, so 30 frames later the value is unchanged.
        Do("contact begin trigger HandCube LevelEnd", "frames 1");
        float end = BigTimer.m_tot_MilliSeconds;
        Do("frames 30");
        Assert.Equal(end, BigTimer.m_tot_MilliSeconds);

        // A saved CheckPointTime of 604.9 s is 10 minutes and 4.9 s, which shows as 10:05 after
        // the level's start frames.
        Level(2, "life int 1", "checkpoint int 2", "CheckPointTime float 604.9");
        Assert.Equal("10:05", Text("HUD/Timer"));
    }
}
