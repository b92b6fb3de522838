/*
 * Drives the game's hazard scripts through the host's command language and checks their state
 * after counted frames. Level loads a level scene as a resumed save does: scene 0 once per test,
 * then the life and checkpoint prefs, then Level_n. Climb replays a swipe and moves the hand's
 * trigger contact from one stone to the next. Get, Body and Falling look objects up by name, many
 * of them through the names LevelScene holds, and Count tallies active objects of one name, which
 * is how spawned clones are counted. Frames are 1/30 s unless a test sets dt, so 30 frames make a
 * second.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The level's hazards, run in the host's level scenes: the snake, bees, bats, fire jets,
/// fireballs, arrows, the iron ball, pins, the wheel, the lizard and the hiding and falling stones.
/// </summary>
public class HazardTests : Fresh
{
    /// <summary>Loads a level as a saved game resumes it: 2 lives, at a checkpoint (1 the start, 2 step 3, 3 step 8).</summary>
    void Level(int level, int checkpoint = 1)
    {
        // started lives on the instance, and xUnit builds a new instance for each test, so scene 0
        // loads once per test and a second Level call in the same test only loads the level scene.
        if (!started) Run("log off", "load 0", "frames 1"); // the services that every scene finds
        started = true;
        // The prefs are written before the load so that the level's scripts see 2 lives and the
        // chosen checkpoint as they start, and the extra frame lets their first updates run.
        Run("pref life int 2", "pref checkpoint int " + checkpoint, "load Level_" + level, "frames 1");
    }

    bool started;

    /// <summary>Up one stone as the host plays it: the jump, then the hand leaves one stone and takes the next.</summary>
    void Climb(int from, int to)
    {
        // Twenty frames give the jump two thirds of a second, and the contact on the old stone
        // ends before the new one begins, as a hand lets go before it grabs.
        Run("swipe up", "frames 20", "contact end trigger HandCube Stone_" + from, "contact begin trigger HandCube Stone_" + to);
    }

    /// <summary>
    /// If Find gives null, the GetComponent call on it throws, so a misnamed object fails the test
    /// at once.
    /// </summary>
    static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }

    static Rigidbody Body { get { return Get<Rigidbody>(LevelScene.Body); } }

    /// <summary>The player has been knocked off: the body falls under gravity and the swipes are off.</summary>
    static bool Falling { get { return Body.useGravity && !Body.isKinematic && !Get<PlayerController>(LevelScene.Player).enabled; } }

    /// <summary>
    /// Only objects active in the hierarchy count, so a deactivated object with the same name is
    /// left out.
    /// </summary>
    static int Count(string name) { return Engine.Objects.Count(o => o.name == name && o.activeInHierarchy); }

    // ------------------------------------------------------------------ snake

    [Fact]
    public void SnakeLoopsOnceThePlayerClimbsNearAndASuddenGrabKnocksThePlayerOff()
    {
        Level(3);
        // Two seconds pass with the player still low, so the snake's distance check has run and
        // found the player far away.
        Run("frames 60");
        Enemy snake = Get<Enemy>("Snake");
        Animation anim = snake.GetComponent<Animation>();
        Assert.False(snake.start_loop); // 41 units above the player
        // These two climbs bring the player from Stone_0 to Stone_2, which closes the gap to the
        // snake from 41 units to 15.
        Climb(0, 1);
        Climb(1, 2);
        Assert.True(snake.start_loop); // 15 units
        // The test polls one frame at a time for up to two seconds instead of waiting a fixed
        // count, so it holds however soon SnakeLoop starts after start_loop.
        for (int n = 0; n < 60 && !anim.IsPlaying("SnakeLoop"); n++) Run("frames 1");
        Assert.True(anim.IsPlaying("SnakeLoop"));
        Assert.Equal("Snakeout", snake.GetComponent<AudioSource>().clip.name);

        // Nine frames after the grab SnakeHit is playing but the player still holds on, and the
        // tenth frame (a third of a second) sets the fall.
        Run("contact begin trigger HandCube Snake", "frames 9");
        Assert.True(anim.IsPlaying("SnakeHit"));
        Assert.False(Falling);
        Run("frames 1");
        Assert.True(Falling);
        // isSnake is a static flag, shared through statics that Fresh puts back before each test,
        // so it reads true here only because of this grab.
        Assert.True(Enemy.isSnake);
        Assert.True(Body.GetComponent<Animation>().IsPlaying("Hit_Fall"));
        Run("frames 30");
        // Thirty frames after the hit the snake's source has played SnakeHit once, so the grab
        // does not repeat the sound.
        Assert.Equal(new[] { "SnakeHit" }, snake.GetComponent<AudioSource>().playedOneShots.Select(c => c.name));
    }

    [Fact]
    public void ALongGrabOfTheRestingSnakeKnocksOffAndLettingGoStartsTheCountAgain()
    {
        Level(3);
        Climb(0, 1);
        Climb(1, 2);
        Enemy snake = Get<Enemy>("Snake");
        Animation anim = snake.GetComponent<Animation>();
        // The first loop waits for SnakeLoop to start and the second for it to end, so the grabs
        // below meet a snake at rest.
        for (int n = 0; n < 90 && !anim.IsPlaying("SnakeLoop"); n++) Run("frames 1");
        for (int n = 0; n < 90 && anim.IsPlaying("SnakeLoop"); n++) Run("frames 1");

        // 1.4 s held, then let go: everything counted goes back to zero.
        Run("contact begin trigger HandCube Snake", "frames 42");
        // attackTimer counts the time the hand is held: 42 frames of 1/30 s add up to 1.4 s, and
        // the check only needs the timer past 1.3.
        Assert.True(snake.attackTimer > 1.3f);
        Run("contact end trigger HandCube Snake");
        // Ending the contact zeroes attackTimer and clears start_hit, so the next grab has to last
        // the full 1.5 s again.
        Assert.Equal(0f, snake.attackTimer);
        Assert.False(snake.start_hit);

        // Held again: the hit after 1.5 s, the fall when FallTimer passes 2.8 (29 frames later).
        Run("contact begin trigger HandCube Snake", "frames 46");
        // 46 frames are 1.53 s, just past the 1.5 s the hit needs.
        Assert.True(anim.IsPlaying("SnakeHit"));
        Assert.False(Falling);
        // At 28 more frames the player still holds on, and two more frames bring the fall, which
        // puts it on the 29th frame.
        Run("frames 28");
        Assert.False(Falling);
        Run("frames 2");
        Assert.True(Falling);
        // The fall works through statics: FallOff is set, status reads detected and
        // coillisiontest.life is cleared.
        Assert.True(Enemy.FallOff);
        Assert.Equal("detected", Enemy.status);
        Assert.False(coillisiontest.life);
    }

    [Fact]
    public void SnakeAnimTriggersPlayTheClipOfTheirOwnNameForTheHandOnly()
    {
        Level(3);
        Animation anims = Get<Animation>("snake_anims");
        // Stone_2 entering the trigger plays nothing, because only HandCube starts a clip.
        Run("contact begin trigger Stone_2 SnakeAnimations1", "frames 1");
        Assert.False(anims.isPlaying);
        Run("contact begin trigger HandCube SnakeAnimations1");
        Assert.True(anims.IsPlaying("snakeanim1"));
        // Each trigger sets the wrap mode on the one shared Animation, so the second trigger
        // replaces the clip and turns Once into Loop.
        Assert.Equal(WrapMode.Once, anims.wrapMode);
        Run("contact begin trigger HandCube SnakeAnimations2");
        Assert.True(anims.IsPlaying("snakeanim2"));
        Assert.False(anims.IsPlaying("snakeanim1"));
        Assert.Equal(WrapMode.Loop, anims.wrapMode);
    }

    // ------------------------------------------------------------------ bees

    [Fact]
    public void TheBeeOfTheWorldFliesAndBuzzesOnlyWhileWithinThirtyUnitsAboveThePlayer()
    {
        Level(11);
        // Five frames let BeeRot pick the bee for level 11 and start Bee_Animation.
        Run("frames 5");
        Bee bee = Get<Bee>("Bee_W1");
        Assert.True(bee.gameObject.activeInHierarchy);
        Assert.Same(bee, Get<BeeRot>("BeeRot").beee);
        Assert.True(bee.GetComponent<Animation>().IsPlaying("Bee_Animation"));
        Assert.False(bee.bee_sound.enabled); // 117 units above

        // Reloading at checkpoint 3 puts the bee 13 units above the player, inside the 30 units
        // that turn the sound on.
        Level(11, 3); // the player at step 8, 13 below
        bee = Get<Bee>("Bee_W1");
        Assert.True(bee.bee_sound.enabled);
        Animator rot = Get<Animator>("BeeRot"); // the bee rising (its pitch toward 90): state 1 at 0.4
        Assert.True(bee.change);
        Assert.Equal(1, rot.GetInteger("change"));
        Assert.Equal(0.4f, rot.speed);
    }

    [Theory]
    [InlineData(16, "Bee_W2")]
    [InlineData(31, "Bee_W3")]
    public void BeeRotKeepsOnlyTheBeeOfTheLevelsWorld(int level, string kept)
    {
        Level(level);
        Run("frames 1");
        // Of the objects tagged Bee, only the world bee kept for this level stays active, and
        // Bee_Free is left out of the check.
        Assert.Equal(new[] { kept }, Engine.Objects.Where(o => o.CompareTag("Bee") && o.activeInHierarchy && o.name != "Bee_Free").Select(o => o.name));
        Assert.Equal(kept, Get<BeeRot>("BeeRot").beee.name);
    }

    [Fact]
    public void AFreeBeePatrolsBetweenItsMarkersRestingASecondAtEachTurnAndDivesAtAPlayerBelow()
    {
        Level(11);
        Bee bee = Get<Bee>("Bee_Free");
        float y = bee.transform.position.y;
        // 28 frames are 0.93 s, inside the first one-second rest, so y has not moved.
        Run("frames 28");
        Assert.Equal(y, bee.transform.position.y); // the first second's rest
        // bee.change flips at each turn, so stepping one frame at a time until it flips stops the
        // test where the bee reaches its low turn.
        for (int n = 0; n < 400 && bee.change; n++) Run("frames 1");
        float low = bee.transform.position.y;
        Assert.InRange(low, 108.9f, 109f); // turns 5 units short of Bee_Start (y 104)
        Run("frames 28");
        Assert.Equal(low, bee.transform.position.y);
        for (int n = 0; n < 400 && !bee.change; n++) Run("frames 1");
        Assert.InRange(bee.transform.position.y, 118f, 118.1f); // and of Bee_End (y 123)

        Level(11, 3); // the player 8 units below: the dive, 1.5 times speed for the first 0.1 s
        bee = Get<Bee>("Bee_Free");
        Run("frames 5");
        // At 1.5 times speed the bee drops 0.15 in a 1/30 s frame, which is a base speed of 3
        // units a second, so two moving frames take it from 112 to 111.7.
        Assert.Equal(112f - 0.15f * 2, bee.transform.position.y, 3); // two frames of 1/30 s
        Assert.False(bee.attack);
    }

    // ------------------------------------------------------------------ bats

    [Fact]
    public void BatsBurstNearThePlayerFlyOffAndKnockOffAHandHoldingTheBatHole()
    {
        Level(3, 3); // the spawner 9 units below the player
        batman spawner = Get<batman>("BatCubes1");
        // 58 frames are 1.93 s, short of the 2 s the player must stay in the band, so no bat has
        // come out yet.
        Run("frames 58");
        Assert.Equal(0, Count("Bats(Clone)"));
        for (int n = 0; n < 10 && Count("Bats(Clone)") == 0; n++) Run("frames 1"); // after 2 s in the band
        Assert.True(batman.inst_bat);
        Assert.True(spawner.GetComponent<AudioSource>().isPlaying);
        Assert.Equal("BatCave", spawner.GetComponent<AudioSource>().clip.name);
        // With the bats out, the hand at the bat hole knocks the player off, unlike the next test,
        // where the player is far below.
        Run("contact begin trigger HandCube " + LevelScene.BatHole, "frames 1");
        Assert.True(Falling);
        Assert.True(Get<coillisiontest>(LevelScene.Hand).isBat);

        Run("frames 20"); // a bat every fifth frame, five in all
        Assert.Equal(5, Count("Bats(Clone)"));
        BatClone bat = Engine.Objects.First(o => o.name == "Bats(Clone)").GetComponent<BatClone>();
        // rand_Select picks between the two flight clips, so the check follows whichever one this
        // bat drew; the seed of 1 that Fresh sets makes the draw repeat.
        Assert.True(bat.GetComponent<Animation>().IsPlaying(bat.rand_Select == 1 ? "BatA" : "BatB"));
        Vector3 from = bat.transform.position;
        Run("frames 1");
        Assert.NotEqual(from, bat.transform.position);
        // inst_bat is false again once the burst has spawned its bats.
        Assert.False(batman.inst_bat);

        Run("frames 150"); // each bat is gone once 70 units from where it came out
        Assert.True(bat == null);
    }

    [Fact]
    public void BatsStayInWhileThePlayerIsFarBelowSoTheBatHoleIsSafe()
    {
        Level(3); // 95 units below the spawner
        Run("frames 120");
        Assert.Equal(0, Count("Bats(Clone)"));
        Assert.False(batman.inst_bat);
        // With no burst the hole does no harm: five frames of contact leave the player holding on.
        Run("contact begin trigger HandCube " + LevelScene.BatHole, "frames 5");
        Assert.False(Falling);
    }

    // ------------------------------------------------------------------ fire jets

    [Fact]
    public void AFireJetSetsThePlayerFallingWhenTouchedWhileItBurnsAndNotWhileItRests()
    {
        Level(3);
        Fire fire = Get<Fire>("Fire_Jet");
        Collider jet = fire.GetComponent<Collider>();
        // The jet's collider is on only while it burns, so the loops below wait on its enabled
        // state; the first loop allows up to four seconds because the first wait is random.
        Assert.False(jet.enabled);
        for (int n = 0; n < 120 && !jet.enabled; n++) Run("frames 1");
        Assert.True(fire.GetComponent<ParticleSystem>().enableEmission);
        for (int n = 0; n < 60 && jet.enabled; n++) Run("frames 1");
        Assert.False(fire.GetComponent<ParticleSystem>().enableEmission);

        // A touch during the rest, two frames in and then out, leaves the player holding on and
        // PlayerFire hidden.
        Run("contact begin trigger HandCube Fire_Jet", "frames 2", "contact end trigger HandCube Fire_Jet");
        Assert.False(Falling);
        Assert.False(fire.PlayerFire.activeSelf);

        // The test waits for the next burn before it touches the jet again.
        for (int n = 0; n < 60 && !jet.enabled; n++) Run("frames 1");
        Run("contact begin trigger HandCube Fire_Jet", "frames 1");
        Assert.True(fire.PlayerFire.activeSelf);
        Assert.True(Body.useGravity && !Body.isKinematic);
        Assert.True(Fire.isfire);
        Assert.False(Get<PlayerController>(LevelScene.Player).enabled);
    }

    [Fact]
    public void AFireJetBurnsHalfToOneAndAHalfSecondsAndRestsAboutASecondWithOneBlastSoundABurn()
    {
        Level(3);
        Collider jet = Find("Fire_Jet").GetComponent<Collider>();
        // runs holds alternating spans of on and off frames: each frame either lengthens the last
        // span, when the state matches, or starts a new one.
        var runs = new System.Collections.Generic.List<(bool on, int frames)>();
        for (int n = 0; n < 600; n++)
        {
            Run("frames 1");
            if (runs.Count > 0 && runs[runs.Count - 1].on == jet.enabled) runs[runs.Count - 1] = (jet.enabled, runs[runs.Count - 1].frames + 1);
            else runs.Add((jet.enabled, 1));
        }
        Assert.InRange(runs[0].frames, 30, 90); // the first wait: 1, 2 or 3 s
        var whole = runs.Skip(1).Take(runs.Count - 2).ToList(); // the last run may be cut short
        // 600 frames are 20 s, and with burns of 0.5 to 1.5 s and rests near 1.1 s at least eight
        // whole spans fit.
        Assert.True(whole.Count >= 8);
        foreach (var r in whole)
        {
            // 15 to 46 frames is 0.5 to 1.53 s of burning and 33 to 40 frames is 1.1 to 1.33 s of
            // rest, with a frame or so of slack where a span starts and ends.
            if (r.on) Assert.InRange(r.frames, 15, 46);
            else Assert.InRange(r.frames, 33, 40);
        }
        int burns = runs.Count(r => r.on);
        // Each on span, the cut-short last one included, adds one FireJet one-shot, so the sound
        // plays once as each burn begins.
        Assert.Equal(Enumerable.Repeat("FireJet", burns), Find("Fire_Jet").GetComponent<AudioSource>().playedOneShots.Select(c => c.name));
    }

    // ------------------------------------------------------------------ fireballs

    [Fact]
    public void FireballsDropFromThePoolNearThePlayerTheFloorTakesThemBackAndAHitFells()
    {
        Level(3, 3); // the spawner 12 units above the player
        FireInst spawner = Get<FireInst>("FireBalls");
        AudioSource loop = spawner.GetComponent<AudioSource>();
        // All five pooled balls start inactive and parented to the spawner.
        Assert.Equal(5, spawner.fireball_list.Count(b => b.transform.parent == spawner.transform && !b.activeSelf));
        Assert.True(loop.isPlaying && loop.loop);
        Assert.Equal("FireBall", loop.clip.name);
        Assert.Same(loop, spawner.FireBall_forAudioSourceMute);

        Run("frames 61"); // a tick when the timer passes startTime, 2 s: the 61st frame
        GameObject ball = spawner.fireball_list[0];
        Assert.True(ball.activeSelf);
        Assert.Equal(Vector3.down, ball.GetComponent<Rigidbody>().velocity);
        Assert.Equal(spawner.transform.position, ball.transform.position);
        AudioSource sound = ball.GetComponent<AudioSource>();
        Assert.True(sound.isPlaying && sound.loop && !sound.mute);

        // The floor's trigger takes the ball back: it is made inactive and its velocity is zeroed.
        Run("contact begin trigger Fireball(Clone) FireBall_Floor");
        Assert.False(ball.activeSelf);
        Assert.Equal(Vector3.zero, ball.GetComponent<Rigidbody>().velocity);

        // The second tick, 61 frames on, sends slot 1, and that ball touching the hand sets
        // gravity on the body and mutes both the ball's sound and the spawner's loop.
        Run("frames 61", "contact begin trigger Fireball(Clone) HandCube", "frames 1");
        // Find gives the one active Fireball(Clone), which is slot 1, because slot 0 went back to
        // the pool.
        Assert.Same(spawner.fireball_list[1], Find("Fireball(Clone)"));
        Assert.True(Body.useGravity);
        Assert.True(spawner.fireball_list[1].GetComponent<AudioSource>().mute);
        Assert.True(loop.mute);
    }

    [Fact]
    public void TheFireballPoolPassesOverASlotStillOutAndReusesItOnceTheFloorTookItBack()
    {
        Level(3, 3);
        FireInst spawner = Get<FireInst>("FireBalls");
        Run("frames 305"); // five ticks, one each 61 frames: all five out
        Assert.All(spawner.fireball_list, b => Assert.True(b.activeSelf));
        Run("frames 122"); // ticks six and seven come to slots 0 and 1, still out
        // Slots 0 and 1 are still out when ticks six and seven come, and count stands at 1
        // afterwards.
        Assert.Equal(1, spawner.count);
        GameObject ball = spawner.fireball_list[2];
        ball.transform.position = Vector3.zero;
        // The ball is moved to the origin and the floor's OnCollisionEnter is called directly with
        // a Collision for it, the collision path rather than the trigger used in the test above.
        Get<FireBallDestroy>("FireBall_Floor").SendMessage("OnCollisionEnter", new Collision(ball.GetComponent<Collider>()));
        Assert.False(ball.activeSelf);
        // The next tick reuses slot 2 now that it is back in the pool, puts it at the spawner and
        // lets it fall again.
        Run("frames 61");
        Assert.True(ball.activeSelf);
        Assert.Equal(spawner.transform.position, ball.transform.position);
        Assert.False(ball.GetComponent<Rigidbody>().isKinematic); // free to fall again
        Assert.Equal(Vector3.down, ball.GetComponent<Rigidbody>().velocity);
    }

    [Theory]
    [InlineData(3, false)]
    [InlineData(31, true)] // down a ladder: 250 units above the player still count
    public void TheFireballSpawnerRunsOnlyWithinItsRangeOfThePlayer(int level, bool spawns)
    {
        Level(level); // the player 116 units below
        Run("frames 90");
        // After 3 s with the player 116 units below, the spawner of level 3 has stayed idle, while
        // the wider range of level 31 has sent slot 0.
        Assert.Equal(spawns, Get<FireInst>("FireBalls").fireball_list[0].activeSelf);
    }

    // ------------------------------------------------------------------ arrows

    const string ArrowClone = "Arrow_Obj(Clone)";

    [Fact]
    public void AnArrowShotAcrossTheClimbKnocksThePlayerOffAndBleedsWhereItHits()
    {
        Level(3);
        // The test waits up to 200 frames, 6.7 s, for the first arrow.
        for (int n = 0; n < 200 && Find(ArrowClone) == null; n++) Run("frames 1");
        Assert.Equal(new[] { "Arrows" }, Find("Arrow_Shooter").GetComponent<AudioSource>().playedOneShots.Select(c => c.name));
        // The arrow flies for one frame and then meets the Chest trigger, and the frame after that
        // applies the hit.
        Run("frames 1", "contact begin trigger " + ArrowClone + " Chest", "frames 1");
        Assert.True(Falling);
        Assert.True(Body.GetComponent<Animation>().IsPlaying("Hit_Fall"));
        Assert.True(Get<coillisiontest>(LevelScene.Hand).isDeadPin);
        Assert.False(PlayerController.onRopeMove);
        Assert.Equal(1, Count("Blood_Particle(Clone)"));
    }

    [Fact]
    public void ArrowsComeAfterStartTimeAndDelayThenEachDelayFlyFortyUnitsASecondAndRaiseDustOnDeadPins()
    {
        Level(3);
        Arrow shooter = Get<Arrow>("Arrow_Shooter");
        int frames = 1;
        // frames starts at 1 and rises after each frame until the clone appears, so frames/30 is
        // the wait in seconds: 2 s of startTime plus 3 s of delay is about 150 frames.
        for (; frames < 400 && Find(ArrowClone) == null; frames++) Run("frames 1");
        Assert.InRange(frames / 30f, 5f, 5.1f); // startTime 2 s, then delay 3 s
        Transform arrow = Find(ArrowClone).transform;
        Assert.Equal(shooter.transform.position, arrow.position);
        Run("frames 3");
        // Three frames at 40 units a second move 4 units, along the shooter's up, which points to
        // -x, so x drops by 4 and y holds.
        Assert.Equal(shooter.transform.position.x - 4f, arrow.position.x, 3); // along its up, turned to -x
        Assert.Equal(shooter.transform.position.y, arrow.position.y, 3);

        // Stone_2 raises no dust; only Dead_Pin does.
        Run("contact begin trigger " + ArrowClone + " Stone_2", "frames 1");
        Assert.Equal(0, Count("Arrow_Dust(Clone)"));
        Run("contact begin trigger " + ArrowClone + " Dead_Pin");
        Assert.Equal(1, Count("Arrow_Dust(Clone)"));
        Assert.Equal(arrow.position, Find("Arrow_Dust(Clone)").transform.position);
        // Seven frames are 0.23 s, past the dust's 0.2 s.
        Run("frames 7");
        Assert.Equal(0, Count("Arrow_Dust(Clone)")); // 0.2 s
        Assert.False(Falling);

        Run("frames 14");
        // Since the arrow appeared, 3 + 1 + 7 + 14 = 25 frames have run, which is 0.83 s and past
        // its 0.8 s.
        Assert.True(arrow == null); // 0.8 s
        int next = 0;
        for (; next < 200 && Find(ArrowClone) == null; next++) Run("frames 1");
        // Counting the 25 frames already run since the first arrow appeared, the second arrow
        // comes about 3 s after the first, the delay alone.
        Assert.InRange((next + 25) / 30f, 2.95f, 3.05f);
    }

    // ------------------------------------------------------------------ iron ball, pin, wheel

    [Fact]
    public void TheIronBallSwingsAfterASecondSoundsOnItsEventAndKillsAtATouch()
    {
        Level(3);
        Animator ball = Get<Animator>("Iron_Ball");
        // 28 frames are 0.93 s, before the one-second start, and 30 frames reach it.
        Run("frames 28");
        Assert.False(ball.GetBool("Start"));
        Run("frames 2");
        Assert.True(ball.GetBool("Start"));
        Run("call Iron_Ball DeadBall.PlayIronBall"); // the swing's animation event
        AudioSource sound = ball.GetComponent<AudioSource>();
        Assert.True(sound.isPlaying);
        Assert.Equal("DeadBall", sound.clip.name);

        Run("contact begin trigger HandCube Iron_Ball", "frames 1");
        Assert.True(Falling);
        Assert.True(Get<coillisiontest>(LevelScene.Hand).isDeadPin);
        Assert.Equal(1, Count("Blood_Particle(Clone)"));
    }

    [Fact]
    public void APinNearThePlayerStrikesInCyclesWithItsColliderOffAtTheEndAndATouchFells()
    {
        Level(3); // the pin 29 units above the player
        ObstDeadPin pin = Get<ObstDeadPin>("Dead_Pin");
        Assert.True(pin.mBlade.isPlaying);
        Assert.Equal("DeadPin", pin.mBlade.clip.name);
        // 59 frames are 1.97 s and 61 frames are 2.03 s, so the two checks bracket the 2 s at
        // which Kill turns on.
        Run("frames 59");
        Assert.False(pin.anim.GetBool("Kill"));
        Run("frames 2");
        Assert.True(pin.anim.GetBool("Kill")); // from 2 s
        // By 91 frames, 3.03 s, the collider is off.
        Run("frames 30");
        Assert.False(pin.GetComponent<Collider>().enabled); // from 3 s
        // By 106 frames, 3.53 s, the cycle has reset.
        Run("frames 15");
        Assert.False(pin.anim.GetBool("Kill")); // after 3.5 s, and the count starts again
        Assert.True(pin.GetComponent<Collider>().enabled);
        Assert.True(pin.Timer < 0.1f);

        Run("contact begin trigger HandCube Dead_Pin", "frames 1");
        Assert.True(Body.useGravity && !Body.isKinematic);
        Assert.True(Falling);
    }

    [Fact]
    public void APinWaitsWhileThePlayerIsOutOfItsBandOrTheGameIsPaused()
    {
        Level(3, 3); // the pin 75 units below the player
        Run("frames 90");
        // Out of the band the timer never starts, so it stays at zero.
        Assert.Equal(0f, Get<ObstDeadPin>("Dead_Pin").Timer);
        Level(3);
        float timer = Get<ObstDeadPin>("Dead_Pin").Timer;
        // With the paused pref set, 90 frames leave Timer where it was.
        Run("pref paused int 1", "frames 90");
        Assert.Equal(timer, Get<ObstDeadPin>("Dead_Pin").Timer);
    }

    [Theory]
    [InlineData(2, true)] // the wheel 43 units above the player
    [InlineData(1, false)] // 82
    public void TheWheelTurnsAndStartsItsAnimatorsOnceThePlayerIsWithin45UnitsBelow(int checkpoint, bool starts)
    {
        Level(3, checkpoint);
        Wheel wheel = Get<Wheel>("Wheel_1");
        Run("frames 5");
        // Only at checkpoint 2 are the animators started, while the wheel's audio plays in both
        // cases.
        Assert.Equal(starts, wheel.wheel.GetBool("Start"));
        Assert.Equal(starts, wheel.wheelGlow.GetBool("Start"));
        Assert.True(wheel.mWheelaudio.isPlaying && wheel.mWheelaudio.loop);
        Assert.Equal("WheelAudio", wheel.mWheelaudio.clip.name);
        float angle = wheel.transform.eulerAngles.y;
        Run("frames 1");
        // 225 degrees a second over a 1/30 s frame is 7.5 degrees, and DeltaAngle gives the signed
        // shortest difference, so a wrap past 360 does not upset the check.
        Assert.Equal(7.5f, Mathf.DeltaAngle(angle, wheel.transform.eulerAngles.y), 2); // 225 degrees a second
        angle = wheel.transform.eulerAngles.y;
        // dt 0.1 makes the frame 0.1 s long, so 225 × 0.1 = 22.5 degrees, which shows the turn
        // scales with the frame time.
        Run("dt 0.1", "frames 1");
        Assert.Equal(22.5f, Mathf.DeltaAngle(angle, wheel.transform.eulerAngles.y), 2); // the same speed in a longer frame
    }

    // ------------------------------------------------------------------ lizard, stones

    [Fact]
    public void TheLizardWalksOnceItsDownwardRayFindsTheHand()
    {
        Level(3, 3); // the player at step 8: the ray meets Stone_9 first
        Lizard lizard = Get<Lizard>("Lizard_1");
        Assert.True(lizard.mSala.isPlaying && lizard.mSala.loop);
        Assert.Equal("SalaSound", lizard.mSala.clip.name);
        // The ray meets Stone_9 before the hand, so ten frames leave follow false.
        Run("frames 10");
        Assert.False(lizard.follow);
        // After this climb the hand holds Stone_9, so the ray now finds it.
        Climb(8, 9);
        Run("frames 1");
        Assert.True(lizard.follow);
        float z = lizard.transform.position.z;
        Run("frames 30");
        // Thirty frames are 1 s, so at 6 units a second z grows by 6.
        Assert.Equal(z + 6f, lizard.transform.position.z, 2); // speed 0.1 times 60 a second
        Assert.True(lizard.GetComponent<Animation>().IsPlaying("walk"));
        // While paused, another 30 frames leave z where it was.
        Run("pref paused int 1", "frames 30");
        Assert.Equal(z + 6f, lizard.transform.position.z, 2);
    }

    [Fact]
    public void ALizardOfACheckpointAlreadyPassedIsGoneOnResume()
    {
        // Checkpoint 4 lies past the lizard, so it is gone after the load.
        Level(3, 4);
        Run("frames 1");
        Assert.Null(Find("Lizard_1"));
    }

    [Fact]
    public void TheHidingStoneHidesAfterItsStartTimeWithItsMovingSound()
    {
        Level(3);
        HidingStone stone = Get<HidingStone>("Hiding_Stone");
        // 88 frames are 2.93 s, short of the 3 s start time, and 90 frames reach it.
        Run("frames 88");
        Assert.False(stone.hide.GetBool("enter"));
        Run("frames 2");
        Assert.True(stone.hide.GetBool("enter")); // 3 s
        Run("call Hiding_Stone HidingStone.Playsound", "frames 1");
        AudioSource sound = stone.GetComponent<AudioSource>();
        Assert.True(sound.isPlaying);
        Assert.Equal("StoneMove", sound.clip.name);
    }

    [Fact]
    public void TheFallingStoneDropsItsColliderATenthOfASecondAfterTheHandTakesIt()
    {
        Level(3);
        Collider stone = Find("Falling_Stone").GetComponent<Collider>();
        // A stone's contact leaves the collider on even after ten frames, because only the hand
        // starts the count.
        Run("contact begin trigger Stone_2 Falling_Stone", "frames 10");
        Assert.True(stone.enabled);
        // Two frames, 0.07 s, are short of a tenth of a second, and the third frame, at 0.1 s,
        // turns the collider off.
        Run("contact begin trigger HandCube Falling_Stone", "frames 2");
        Assert.True(stone.enabled);
        Run("frames 1");
        Assert.False(stone.enabled);
    }
}
