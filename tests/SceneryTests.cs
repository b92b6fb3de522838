/*
 * Drives level scenes with scripted steps passed to Run, then checks cameras, audio sources,
 * scenery meshes and static game state. ToLevel writes life 2 and the caller's prefs, loads scene
 * 0 for a frame and then the named level. Climb and Miss play out a jump by touching and leaving
 * stone triggers. Several tests switch components or build objects and meshes in place to check
 * the camera, focus and mesh-combining code on their own. Times follow the frame count at 30
 * frames a second, so 28 frames after ToLevel's 2 make 1 s.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Camera, sound and scenery of the levels and the ending: the level camera, the tilt look, music
/// and volumes, ambience, the final story, scrolling and combined scenery, effect clean-up and the
/// debug keys. Each level starts from scene 0, so the persistent services are there.
/// </summary>
public class SceneryTests : Fresh
{
    /// <summary>From scene 0 into a level (or the ending at 47), with lives and settings saved.</summary>
    string ToLevel(string scene, params string[] saved)
    {
        // Life 2 goes first and the caller's prefs after it, so a saved life, such as the
        // game-over test's 1, replaces it.
        Run("log off", "pref life int 2");
        Run(saved);
        // One frame of scene 0 before the level brings up the persistent services. Two frames in
        // the level let its start-up run before the test acts.
        return Run("load 0", "frames 1", "load " + scene, "frames 2");
    }

    /// <summary>Up one stone from step n to n + 1, as the level-complete script climbs.</summary>
    void Climb(int n)
    {
        // Leaving stone n and, 20 frames after the swipe, entering n + 1 is a landed jump.
        Run("swipe up", "frames 20", "contact end trigger HandCube Stone_" + n, "contact begin trigger HandCube Stone_" + (n + 1));
    }

    /// <summary>A jump up from step n that lands on nothing: the player falls.</summary>
    void Miss(int n)
    {
        // Only the leaving contact is sent and nothing lands the hand, so it falls.
        Run("swipe up", "frames 5", "contact end trigger HandCube Stone_" + n);
    }

    static Vector3 At(string name) { return Game.Find(name).transform.position; }

    static T Get<T>(string name) where T : Component { return Game.Find(name).GetComponent<T>(); }

    /// <summary>
    /// Compares by distance rather than by exact equality, so floating error under the tolerance
    /// passes. The message shows both vectors.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
    {
        Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + ", was " + actual);
    }

    // ------------------------------------------------------------------ the level camera

    [Fact]
    public void LevelCameraFollowsACamTriggersTargetThenSwingsToTheDeathSideOnAFall()
    {
        ToLevel("Level_1");
        // The start position, to show that the camera has closed in on checkpoint 1 by over 5
        // units.
        Vector3 start = At("Camera");
        Climb(0);
        Climb(1);
        // CamTrigger_1 is touched after two climbs, and 60 frames let the camera move toward
        // checkpoint 1.
        Run("contact begin trigger HandCube CamTrigger_1", "frames 60");

        Assert.True(CameraDynamic.follow);
        Assert.Same(Game.Find("1").transform, CameraDynamic.mov_pos);
        Assert.True(Vector3.Distance(At("Camera"), At("1")) < Vector3.Distance(start, At("1")) - 5f);
        Near(At("CameraFocus"), At("CamFocus"), 0.5f);   // the look point trails the player's focus

        // The first scene start counts 1: the death view swings to the right-hand marker, left where the player fell.
        Miss(2);
        // A miss from step 2 turns following off and swings to D_right. The marker is unparented,
        // so it stays where the player fell.
        Assert.Equal("D_right", DeathViewTarget());
        Assert.False(CameraDynamic.follow);
        Assert.Null(Game.Find("D_right").transform.parent);

        // The level starts again with a life less: the next death view takes the other side.
        Run("wait scene Level_1");
        Miss(0);
        Assert.Equal("D_left", DeathViewTarget());
    }

    /// <summary>The death marker that the camera heads straight for while the fall's escape timer runs.</summary>
    string DeathViewTarget()
    {
        // 35 frames into the fall, the escape timer is mid-run.
        Run("frames 35");
        Assert.InRange(coillisiontest.escape_timer, 0.8f, 1.8f);
        Vector3 from = At("Camera");
        Run("frames 10");
        // The camera's heading over 10 frames is matched to the direction of each marker. Single
        // fails if neither or both match within 0.01.
        Vector3 heading = (At("Camera") - from).normalized;
        return new[] { "D_left", "D_right" }.Single(d => Vector3.Distance(heading, (At(d) - from).normalized) < 0.01f);
    }

    [Fact]
    public void CamTriggerTakesItsTargetFromItsNamesEndAndOnlyForAHandThatIsNotFalling()
    {
        ToLevel("Level_1");
        // A checkpoint "12" and a trigger named CamTrigger_12, built at run time, show that the
        // target is read from the number at the end of the trigger's own name.
        new GameObject("12").transform.position = new Vector3(0f, 100f, 0f);
        var far = new GameObject("CamTrigger_12");
        far.AddComponent<BoxCollider>().isTrigger = true;
        far.AddComponent<CamTrigger>();
        // The Knife touching CamTrigger_1 does not start following.
        Run("frames 1", "contact begin trigger Knife CamTrigger_1", "frames 1");
        Assert.Same(Game.Find("12").transform, far.GetComponent<CamTrigger>().pos);
        Assert.False(CameraDynamic.follow);   // not the hand

        Miss(0);
        // 15 frames into the fall, gravity is on and the trigger is ignored, leaving mov_pos null.
        Run("frames 15", "contact begin trigger HandCube CamTrigger_1", "frames 1");
        Assert.True(PlayerController.player.GetComponent<Rigidbody>().useGravity);
        Assert.False(CameraDynamic.follow);   // a falling hand
        Assert.Null(CameraDynamic.mov_pos);
    }

    [Fact]
    public void FieldOfViewWidensOnScreensNarrowerThanThreeToTwo()
    {
        ToLevel("Level_1");
        // 1280 x 720 is 1.78 wide, over 3:2, so the field of view stays 80.
        Assert.Equal(80f, Get<Camera>("Camera").fieldOfView);   // 1280 x 720
        try
        {
            // 1024 x 768 is 1.33, under 1.5, so it widens to 95. The finally puts back 1280 x 720
            // for later tests.
            Screen.width = 1024;
            Screen.height = 768;
            Run("frames 1");
            Assert.Equal(95f, Get<Camera>("Camera").fieldOfView);
        }
        finally
        {
            Screen.width = 1280;
            Screen.height = 720;
        }
    }

    [Fact]
    public void HelpMePreviewsAPathAtItsCheckpointLookingAtItsTrigger()
    {
        ToLevel("Level_1");
        // The editor's preview: HelpMe alone drives the camera.
        Get<CameraDynamic>("Camera").enabled = false;
        Get<HelpMe>("Camera").enabled = true;
        Run("set Camera HelpMe.pathNO 2", "frames 2");   // it turns before it moves

        // After two frames the camera sits at checkpoint 2 and faces CamTrigger_2.
        Near(At("2"), At("Camera"));
        Vector3 toTrigger = (At("CamTrigger_2") - At("2")).normalized;
        Near(toTrigger, Game.Find("Camera").transform.forward);

        Run("set Camera HelpMe.pathNO 3", "frames 1");   // no checkpoint "3": the camera stays
        Near(At("2"), At("Camera"));
    }

    // ------------------------------------------------------------------ tilt look

    [Fact]
    public void TiltingSideToSideMovesTheCameraFocusOverToThatSide()
    {
        ToLevel("Level_1");
        Transform focus = Game.Find("CameraFocus").transform;
        // The player's accel toggle drives this focus component.
        Assert.Same(Get<AccelerationFocus>("CameraFocus"), Get<PlayerAccelToggle>("Capsule1").comp);

        Run("tilt 0.2 0 0", "frames 30");
        Assert.Equal(10f, Game.Find("Focus_Left").transform.localPosition.x, 3);   // 0.2 x 50
        // The focus lags behind its target, reaching 9 to 10 within 30 frames.
        Assert.InRange(focus.localPosition.x, 9f, 10f);

        Run("tilt -0.4 0 0", "frames 60");
        Assert.Equal(-15f, Game.Find("Focus_Right").transform.localPosition.x, 3);   // -20 clamped
        // Within 60 frames it crosses back to between -15 and -14.
        Assert.InRange(focus.localPosition.x, -15f, -14f);
    }

    [Fact]
    public void TiltIsIgnoredWhilePausedAndAnUprightGripReadsForwardTiltFromZ()
    {
        ToLevel("Level_1");
        Transform focus = Game.Find("CameraFocus").transform;
        // While paused, a 0.3 tilt leaves the focus at 0.
        Run("tap BG_pause", "frames 1", "tilt 0.3 0 0", "frames 30");
        Assert.Equal(0f, focus.localPosition.x, 3);

        // The upright grip, y at -0.9, is set before the restart so the new level starts with it.
        // Forward tilt is then read from z, 0.2.
        Run("tilt 0 -0.9 0", "tap BG_Restart", "wait scene Level_1", "frames 1", "tilt 0 -0.9 0.2", "frames 30");
        focus = Game.Find("CameraFocus").transform;
        Assert.Equal(10f, Game.Find("Focus_Top").transform.localPosition.y, 3);   // 0.2 x 50, under the 5.2 above rest
        Assert.InRange(focus.localPosition.y, 9.5f, 10f);
    }

    [Fact]
    public void TheOlderTiltFocusLooksUpAndDriftsBackDownOffTheStones()
    {
        ToLevel("Level_1");
        // The older AccelerationFocus replaces AccelerationFocus1 on the same object.
        Get<AccelerationFocus1>("CameraFocus").enabled = false;
        Get<AccelerationFocus>("CameraFocus").enabled = true;
        Transform focus = Game.Find("CameraFocus").transform;
        Run("frames 1", "tilt 0 0.3 0", "frames 100");   // level at its start
        Assert.InRange(focus.localPosition.y, 4.5f, 5f);   // toward Focus_Top (5)

        Miss(0);   // in the air
        Run("frames 40");
        Assert.InRange(focus.localPosition.y, 2f, 3f);   // back toward Focus_Bottom (2)
    }

    // ------------------------------------------------------------------ music and volumes

    [Fact]
    public void MusicAndEffectsFollowTheSettingsAndGoQuietAtGameOverAndDuringAVideo()
    {
        // Life 1, so the Miss below ends the game.
        ToLevel("Level_1", "pref life int 1", "pref music float 0.6", "pref sfx float 0.4");
        AudioSource music = Get<AudioSource>("Cam"), ambience = Get<AudioSource>("_camboy");
        Assert.Equal("1stWorld_BG", music.clip.name);
        Assert.True(music.isPlaying && music.loop);
        Assert.Equal("World1Ambi", ambience.clip.name);
        Assert.True(ambience.isPlaying && ambience.loop);
        // Music takes the music pref, 0.6, and the ambience the sfx pref, 0.4.
        Assert.Equal(0.6f, music.volume);
        Assert.Equal(0.4f, Get<AudioSource>("Drops_Ambiance").volume);

        Miss(0);
        Run("frames 100");
        // After 100 frames of falling the game is over. Music and ambience drop to 0, while the
        // hand, game-over and Yes sources keep 0.4.
        Assert.True(coillisiontest.isgameover);
        Assert.Equal(0f, music.volume);
        Assert.Equal(0f, Get<AudioSource>("Drops_Ambiance").volume);
        Assert.Equal(0.4f, Get<AudioSource>("HandCube").volume);
        Assert.Equal(0.4f, Get<AudioSource>("GameOver").volume);
        Assert.Equal(0.4f, Get<AudioSource>("Yes_Btn").volume);
        Assert.Equal(0f, Get<AudioSource>("Retry_GameOver").volume);   // not on the list that keeps its sound

        Run("call GUI_Script gameplayGUIBtns.Watchvideo", "frames 2");   // the earn-diamonds panel's video
        // The video sets Vidoad_stopBg and silences even those sources.
        Assert.True(gameplayGUIBtns.Vidoad_stopBg);
        Assert.Equal(0f, Get<AudioSource>("HandCube").volume);
        Assert.Equal(0f, Get<AudioSource>("GameOver").volume);
    }

    [Fact]
    public void AtTheFinishOnlyTheResultsButtonsKeepTheirSound()
    {
        ToLevel("Level_1", "pref music float 0.6", "pref sfx float 0.4");
        // Touching LevelEnd leaves only the results buttons at the sfx volume. Music and game-over
        // go to 0.
        Run("contact begin trigger HandCube LevelEnd", "frames 2");
        Assert.Equal(0f, Get<AudioSource>("Cam").volume);
        Assert.Equal(0.4f, Get<AudioSource>("LeaderShare_Btn").volume);
        Assert.Equal(0.4f, Get<AudioSource>("NextLevel").volume);
        Assert.Equal(0f, Get<AudioSource>("GameOver").volume);
    }

    [Fact]
    public void MuteSettingsSilenceTheMusicOrTheEffects()
    {
        // mutebg 1 zeroes the effects while the music keeps 0.6.
        ToLevel("Level_1", "pref music float 0.6", "pref sfx float 0.4", "pref mutebg int 1");
        Assert.Equal(0.6f, Get<AudioSource>("Cam").volume);
        Assert.Equal(0f, Get<AudioSource>("HandCube").volume);

        // Prefs changed mid-level take effect within one frame: mutesounds zeroes the music and
        // the effects return to 0.4.
        Run("pref mutebg int 0", "pref mutesounds int 1", "frames 1");
        Assert.Equal(0f, Get<AudioSource>("Cam").volume);
        Assert.Equal(0.4f, Get<AudioSource>("HandCube").volume);
    }

    [Fact]
    public void EachWorldAndTheMenuHaveTheirMusicAndAmbience()
    {
        ToLevel("Level_16");
        Assert.Equal("2ndWorld_BG", Get<AudioSource>("Cam").clip.name);
        Assert.False(Get<AudioSource>("_camboy").isPlaying);   // world 2's ambience is its own sources

        // Level 31 plays world 3's track and its ambience on _camboy, and the menu scene plays its
        // own theme.
        Run("load Level_31", "frames 2");
        Assert.Equal("3rdWorld_BG", Get<AudioSource>("Cam").clip.name);
        Assert.Equal("World3Ambi", Get<AudioSource>("_camboy").clip.name);
        Assert.True(Get<AudioSource>("_camboy").isPlaying);

        Run("load ComicStoryNew", "frames 2");
        Assert.Equal("Epic Menu Theme", Get<AudioSource>("Cam").clip.name);
    }

    // ------------------------------------------------------------------ ambience

    [Fact]
    public void AmbienceLoopsTheClipItsNameCallsFor()
    {
        ToLevel("Level_1");
        AudioSource drops = Get<AudioSource>("Drops_Ambiance"), fire = Get<AudioSource>("Fire_Ambiance");
        // Drops_Ambiance plays Drops and Fire_Ambiance plays FireAmbient, each looping, with
        // linear roll-off out to 150.
        Assert.Equal("Drops", drops.clip.name);
        Assert.Equal("FireAmbient", fire.clip.name);
        Assert.True(drops.isPlaying && drops.loop && fire.isPlaying && fire.loop);
        Assert.Equal(AudioRolloffMode.Linear, drops.rolloffMode);
        Assert.Equal(150f, drops.maxDistance);
    }

    [Fact]
    public void WorldTwoAmbienceIsMutedFartherThanFiftyFromTheCamera()
    {
        ToLevel("Level_16");
        AudioSource drops = Get<AudioSource>("WaterDrops"), torch = Get<AudioSource>("fire_Torch");
        Assert.Equal("Drops", drops.clip.name);
        Assert.Equal("FireAmbiance", torch.clip.name);
        Assert.True(drops.isPlaying && torch.isPlaying);
        // WaterDrops is within 50 of Cam and plays unmuted; fire_Torch is beyond 50 and is muted.
        Assert.True(Vector3.Distance(At("WaterDrops"), At("Cam")) <= 50f);
        Assert.False(drops.mute);
        Assert.True(Vector3.Distance(At("fire_Torch"), At("Cam")) > 50f);
        Assert.True(torch.mute);
    }

    // ------------------------------------------------------------------ the final story and the end

    [Fact]
    public void TheEndingClimbsFadesToTheSecondCameraAndTheHandEndsInTheMenu()
    {
        ToLevel("Level_46");
        // Level_46 by name is build index 47, the ending.
        Assert.Equal(47, Application.loadedLevel);
        Camera cam1 = Get<Camera>("Camera"), cam2 = Get<Camera>("Camera2");
        UITexture black = Get<UITexture>("BlackScreen");
        Assert.True(cam1.enabled && !cam2.gameObject.activeSelf && !Game.Find("Player2").activeSelf);

        Run("frames 148");   // 5 s
        // After 5 s the climber is at y 0.1 and the screen is still clear. 150 frames at 0.005
        // make the music 0.75.
        Assert.Equal(0.1f, At("FinalClimber").y, 2);
        Assert.Equal(0f, black.alpha);
        Assert.Equal(0.75f, Get<AudioSource>("Cam").volume, 2);   // the music fades in, 0.005 a frame

        Run("frames 334");   // 0.003 a frame: black
        // 334 more frames at 0.003 take black past 1. The cameras switch, Player2 shows and the
        // climber stops.
        Assert.True(cam2.enabled && cam2.gameObject.activeSelf && !cam1.enabled);
        Assert.True(Game.Find("Player2").activeSelf);
        Assert.Equal(0f, Get<FinalStory>("FinalClimber").speed);
        // 10 frames back at 0.003 give about 0.97.
        Run("frames 10");
        Assert.InRange(black.alpha, 0.96f, 0.98f);   // and back

        // The hand touching TheEnd leads to the menu.
        Run("contact begin trigger HandCube TheEnd", "wait scene ComicStoryNew");
        Assert.Equal(Game.MenuIndex, Application.loadedLevel);
    }

    [Fact]
    public void TheEndStartsForTheHandOrTheBKeyAndNothingElse()
    {
        ToLevel("Level_46");
        // Player2 touching TheEnd creates no fader.
        Run("contact begin trigger Player2 TheEnd", "frames 2");
        Assert.Null(GameObject.Find("Fader"));

        // The B key creates exactly one Fader, aimed at the menu scene.
        Run("key down B", "frames 2");
        Assert.Single(Engine.Objects, o => o.name == "Fader");
        Assert.Equal(Game.MenuIndex, Get<Fader>("Fader").loadLevel);
    }

    // ------------------------------------------------------------------ scenery and effects

    [Fact]
    public void TheLevelsSceneryScrollsCombinesAndItsSparklesClearAway()
    {
        ToLevel("Level_1");
        Run("frames 28");   // 1 s
        // 28 frames after ToLevel's 2 make 1 s. The pit surface scrolls its texture up 0.5 a
        // second.
        Assert.Equal(new Vector2(0f, 0.5f * Time.time), Get<Renderer>("Pit_Surface").material.GetTextureOffset("_MainTex"));

        // The two walls are merged into one 8-vertex mesh with the Wall material, and their own
        // renderers are turned off. Vertex 4 begins Wall_1's share.
        Mesh walls = Get<MeshFilter>("Walls").sharedMesh;
        Assert.Equal(8, walls.vertices.Length);
        Assert.Equal(new Vector3(-5f, 26f, 0f), walls.vertices[4]);   // Wall_1, 26 up
        Assert.Equal("Wall", Get<Renderer>("Walls").sharedMaterial.name);
        Assert.False(Get<Renderer>("Wall_0").enabled || Get<Renderer>("Wall_1").enabled);

        // A diamond touched leaves a sparkle clone.
        Run("contact begin trigger HandCube Diamond_1", "frames 1");
        GameObject sparkle = Game.Find("Diamond_Vfx(Clone)");
        Run("frames 75");
        // 76 frames after the touch, 0.8 less 0.76 leaves 0.04, so the sparkle is still active.
        Assert.True(sparkle != null && sparkle.activeInHierarchy);
        Run("frames 10");   // 0.8 less 0.01 a frame
        // Unity's == treats a destroyed object as null, so this checks that the sparkle was
        // destroyed.
        Assert.True(sparkle == null);
    }

    static GameObject Cube(string name, GameObject parent, Vector3 at, Material material)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = at;
        var mesh = new Mesh();
        // Vertex i takes x, y and z from bits 0, 1 and 2 of i, shifted by a half so the unit cube
        // is centred. For example, i = 5 gives (0.5, -0.5, 0.5).
        mesh.vertices = Enumerable.Range(0, 8).Select(i => new Vector3(i & 1, (i >> 1) & 1, (i >> 2) & 1) - Vector3.one * 0.5f).ToArray();
        // Twelve triangles, two per face.
        mesh.triangles = new[] { 0, 2, 1, 1, 2, 3, 4, 5, 6, 5, 7, 6, 0, 1, 4, 1, 5, 4, 2, 6, 3, 3, 6, 7, 0, 4, 2, 2, 4, 6, 1, 3, 5, 3, 7, 5 };
        go.AddComponent<MeshFilter>().sharedMesh = mesh;
        go.AddComponent<MeshRenderer>().sharedMaterial = material;
        return go;
    }

    [Fact]
    public void CombineChildrenMergesTwoCubesOfOneMaterialWhereTheyStood()
    {
        // Both cubes share one material. The root is moved to x 10 to show that the merged
        // vertices stay in the root's own space.
        var stone = new Material(Shader.Find("Diffuse")) { name = "Stone" };
        var root = new GameObject("Cubes");
        root.transform.position = new Vector3(10f, 0f, 0f);
        GameObject a = Cube("A", root, new Vector3(-2f, 0f, 0f), stone), b = Cube("B", root, new Vector3(2f, 3f, 0f), stone);
        root.AddComponent<CombineChildren>();
        // One frame at 30 a second lets the component's start run.
        Engine.Frame(1f / 30f);

        Mesh combined = root.GetComponent<MeshFilter>().sharedMesh;
        Assert.Equal(16, combined.vertices.Length);
        // 24 triangles, 12 per cube.
        Assert.Equal(24, combined.triangles.Length / 3);
        // Vertex 0 is A's first corner, (-0.5, -0.5, -0.5) + (-2, 0, 0). Vertex 15 is B's last
        // corner, (0.5, 0.5, 0.5) + (2, 3, 0). Neither carries the root's x of 10.
        Assert.Equal(new Vector3(-2.5f, -0.5f, -0.5f), combined.vertices[0]);
        Assert.Equal(new Vector3(2.5f, 3.5f, 0.5f), combined.vertices[15]);
        Assert.Equal(stone.name, root.GetComponent<Renderer>().sharedMaterial.name);
        Assert.True(root.GetComponent<Renderer>().enabled);
        // The merged renderer takes over, and the cubes' own renderers are turned off.
        Assert.False(a.GetComponent<Renderer>().enabled || b.GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void CombineChildrenMakesOneCombinedChildForEachMaterial()
    {
        var root = new GameObject("Cubes");
        // Two materials, one per cube.
        Cube("A", root, Vector3.zero, new Material(Shader.Find("Diffuse")) { name = "One" });
        Cube("B", root, Vector3.up, new Material(Shader.Find("Diffuse")) { name = "Two" });
        root.AddComponent<CombineChildren>();
        Engine.Frame(1f / 30f);

        // With two materials the root gets no mesh. Each material gets its own child named
        // Combined mesh, holding its cube's 8 vertices.
        Assert.Null(root.GetComponent<MeshFilter>());
        var parts = root.GetComponentsInChildren<MeshFilter>().Where(f => f.name == "Combined mesh").ToList();
        Assert.Equal(2, parts.Count);
        Assert.All(parts, p => Assert.Equal(8, p.sharedMesh.vertices.Length));
        Assert.Equal(new[] { "One", "Two" }, parts.Select(p => p.GetComponent<Renderer>().sharedMaterial.name).OrderBy(n => n));
    }

    // ------------------------------------------------------------------ debug keys and GUI

    /// <summary>The turn of what jump draws last, in degrees.</summary>
    static float ArrowAngle()
    {
        // The x axis passed through the current GUI matrix gives the drawn rotation, and atan2
        // turns it into degrees.
        Vector3 v = GUI.matrix.MultiplyVector(Vector3.right);
        return Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;
    }

    [Fact]
    public void DebugRightArrowShiftsOncePerPressTheHeldArrowTurnsAndStartDoesNothing()
    {
        ToLevel("Level_1");
        // Held for five frames, the key moves Debug_Shift once, to (-13, 0, 13). A second press
        // moves x another 13 and z to 16.
        Run("key down RightArrow", "frames 5");
        Assert.Equal(new Vector3(-13f, 0f, 13f), At("Debug_Shift"));
        Run("key up RightArrow", "frames 1", "key down RightArrow", "frames 1");
        Assert.Equal(new Vector3(-26f, 0f, 16f), At("Debug_Shift"));

        // The arrow turns a degree a frame while held on it (the pointer on its pivot, the screen's middle).
        Run("pointer 640 360", "key down Mouse0", "frames 10", "key up Mouse0", "frames 1");
        Assert.Equal(10f, ArrowAngle(), 2);
        // Held away from the pivot, the arrow stays at 10.
        Run("pointer 100 100", "key down Mouse0", "frames 10", "key up Mouse0", "frames 1");
        Assert.Equal(10f, ArrowAngle(), 2);

        // The object count before the Start button, to show that the button creates nothing.
        int objects = Engine.Objects.Count();
        Run("pointer 50 705", "click", "frames 2");   // Test1's Start, top left
        // Level 1 stays loaded and no object appears.
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(objects, Engine.Objects.Count());
    }
}
