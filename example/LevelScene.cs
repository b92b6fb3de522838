// The level scenes "Level_1" to "Level_46": the objects that the level's scripts look up by name, path,
// tag and component, with the scripts attached as a level scene holds them and blank placeholders for art.
using System;
using UnityEngine;

public static class LevelScene
{
    // Names of the placed objects that a script or a test drives by contacts and taps.
    public const string Player = "Capsule1";
    public const string Body = "pit of death animations";
    public const string Hand = "HandCube";
    public const string StartStone = "Stone_0";
    public const string LevelEnd = "LevelEnd";
    public const string ClimbButton = "Rope_Up_Btn";
    public const string SlideButton = "Rope_Down_Btn";
    public const float Step = 13f;

    // The climb: one stone a step of 13 units (the height of an up jump), by its tag; the rope or
    // ladder spans steps 4 and 5, and the level end sits above the last stone. Beside the column,
    // a bat hole that the bats attack while the hand holds it.
    static readonly string[] StoneTags = { "Stone", "Stone", "Stone", "SnakeHole", null, null, "Stone", "Stone", "Stone", "Stone" };
    public const string BatHole = "BatHole_1";
    const int ClimbStep = 4, ClimbSteps = 2, EndStep = 10;

    // Pickups and checkpoints: name, step, x.
    static readonly (string name, int step, float x)[] Diamonds = { ("Diamond_1", 1, 0f), ("Diamond_2", 2, 0f), ("Diamond_3", 6, 0f) };
    // A flag saved at step N (for 20 diamonds) makes the player respawn at CheckPointN, on that step.
    static readonly (string flag, int step)[] Flags = { ("CheckFlag_1", 3), ("CheckFlag_2", 8) };

    public static string[] DiamondNames { get { return Array.ConvertAll(Diamonds, d => d.name); } }
    public static string[] FlagNames { get { return Array.ConvertAll(Flags, f => f.flag); } }

    /// <summary>The rope (levels up to 30) or ladder (above 30) trigger, tagged "Rop"; its top is Name + "_End", tagged "RopEnd".</summary>
    public static string ClimbName(int level) { return level <= 30 ? "Rope_1" : "Ladder_1"; }

    /// <summary>The name of a stone step (0 is the start); null for the steps that the rope spans.</summary>
    public static string StoneName(int step) { return step >= 0 && step < StoneTags.Length && StoneTags[step] != null ? "Stone_" + step : null; }

    public static void Build(string sceneName)
    {
        int level = int.Parse(sceneName.Substring(sceneName.IndexOf('_') + 1));
        if (level == 46)
        {
            BuildEnding();
            return;
        }
        GameObject prefabs = BuildPrefabs();
        Camera cam = BuildCamera();
        BuildPlayer(level, cam, prefabs);
        BuildClimb(level);
        BuildHazards(level, prefabs);
        BuildScenery(level);
        BuildGui(level, prefabs);
        BuildHints(level);
    }

    // ---------------------------------------------------------------- helpers

    static GameObject Obj(string name, GameObject parent, float x = 0f, float y = 0f, float z = 0f, string tag = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = new Vector3(x, y, z);
        if (tag != null) go.tag = tag;
        return go;
    }

    static BoxCollider Box(GameObject go, float sx = 1f, float sy = 1f, float sz = 1f, bool trigger = true)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(sx, sy, sz);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>A blank inspector clip of that name.</summary>
    static AudioClip Clip(string name) { return AudioClip.Create(name, 4410, 1, 44100, false); }

    static T Widget<T>(string name, GameObject parent, float x = 0f, float y = 0f) where T : Component
    {
        return Obj(name, parent, x, y).AddComponent<T>();
    }

    static UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel label = Widget<UILabel>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>An NGUI button: a sprite with a collider and a click sound, whose onClick calls target.method.</summary>
    static GameObject Button(string name, GameObject parent, float x, float y, Component target = null, string method = null)
    {
        GameObject go = Obj(name, parent, x, y);
        go.AddComponent<UISprite>();
        go.AddComponent<UIButton>();
        Box(go, 100f, 40f, 1f);
        go.AddComponent<AudioSource>();
        if (method != null)
        {
            ButtonOnClick click = go.AddComponent<ButtonOnClick>();
            click.target = target;
            click.method = method;
        }
        return go;
    }

    static GameObject Animated(string name, GameObject parent, float x = 0f, float y = 0f, float z = 0f, string tag = null)
    {
        GameObject go = Obj(name, parent, x, y, z, tag);
        go.AddComponent<Animator>();
        return go;
    }

    // ---------------------------------------------------------------- prefabs

    /// <summary>
    /// The prefabs that scripts instantiate, held under an inactive root as assets are held outside a
    /// scene: they don't run, and their copies are made active.
    /// </summary>
    static GameObject BuildPrefabs()
    {
        GameObject prefabs = Obj("Prefabs", null);
        prefabs.SetActive(false);

        GameObject bats = Obj("Bats", prefabs);
        bats.AddComponent<Animation>();
        bats.AddComponent<BatClone>();

        GameObject ball = Obj("Fireball", prefabs, tag: "Fireball");
        Box(ball);
        ball.AddComponent<Rigidbody>().useGravity = false;
        ball.AddComponent<AudioSource>().clip = Clip("FireballLoop");
        ball.AddComponent<fireball>();

        GameObject dust = Obj("Arrow_Dust", prefabs, tag: "ArrowDust");
        dust.AddComponent<ParticleSystem>();
        dust.AddComponent<Coll_rot>();

        GameObject arrow = Obj("Arrow_Obj", prefabs);
        Box(arrow, 0.2f, 1f, 0.2f);
        arrow.AddComponent<Rigidbody>().isKinematic = true;
        arrow.AddComponent<ArrowTranslate>();
        arrow.AddComponent<ArrowDust>().arrowDust = dust;

        GameObject blood = Obj("Blood_Particle", prefabs);
        blood.AddComponent<ParticleSystem>();
        blood.AddComponent<particle_Destroy>();

        GameObject sparkle = Obj("Diamond_Vfx", prefabs);
        sparkle.AddComponent<ParticleSystem>();
        sparkle.AddComponent<DiamondVfx>();

        GameObject star = Obj("Star_Particle", prefabs);
        star.AddComponent<ParticleSystem>();
        star.AddComponent<particle_Destroy>();
        return prefabs;
    }

    static GameObject Prefab(GameObject prefabs, string name) { return prefabs.transform.Find(name).gameObject; }

    // ---------------------------------------------------------------- camera

    static Camera BuildCamera()
    {
        GameObject rig = Obj("Main Camera", null, tag: "MainCamera");
        GameObject camObj = Obj("Camera", rig, -6f, 5f, -14f);
        Camera cam = camObj.AddComponent<Camera>();
        CameraDynamic dyn = camObj.AddComponent<CameraDynamic>();
        HelpMe help = camObj.AddComponent<HelpMe>();
        help.enabled = false; // the editor's path preview; it would pin the camera in play

        GameObject music = Obj("Cam", camObj);
        music.AddComponent<AudioSource>();
        music.AddComponent<BG_Sfx>();
        Obj("_camboy", camObj).AddComponent<AudioSource>();

        GameObject focus = Obj("CamFocus", null);
        focus.AddComponent<AudioSource>();
        focus.AddComponent<FollowCamFocus>().speed = 0.1f;
        dyn.FocusObject = focus.transform;
        return cam;
    }

    // ---------------------------------------------------------------- player

    static void BuildPlayer(int level, Camera cam, GameObject prefabs)
    {
        GameObject capsule = Obj(Player, null, tag: "Player");
        capsule.AddComponent<AudioSource>();
        PlayerController pc = capsule.AddComponent<PlayerController>();
        pc.NewCamera = cam;
        pc.CrossJumps = true;
        pc.SwipePagesEnable = HelpsLevel(level);
        pc.JumpSound = Clip("Jump");
        pc.KnifeSound = Clip("Knife");
        capsule.AddComponent<PlayerAccelToggle>().Player = capsule;

        GameObject body = Obj(Body, capsule);
        body.AddComponent<Animation>();
        Rigidbody rb = body.AddComponent<Rigidbody>();
        rb.useGravity = false;
        rb.isKinematic = true;
        GameObject knives = Obj("knife_grp", body);
        Obj("L_Knifes", Obj("L_Knifes_grp", knives)).AddComponent<MeshRenderer>();
        Obj("R_Knifes", Obj("R_Knifes_grp", knives)).AddComponent<MeshRenderer>();
        Obj("THE_DEATH_PIT_MESH", body).AddComponent<MeshRenderer>();
        GameObject chest = Obj("Chest", body, 0f, 1f, 0f, "explosion"); // what an arrow hits
        Box(chest, 1f, 2f, 1f);
        GameObject bloodPos = Obj("BloodPos", body, 0f, 1f, 0f);
        GameObject burnFire = Obj("BurnFire", body);
        burnFire.AddComponent<ParticleSystem>();
        burnFire.SetActive(false);
        GameObject knifeFx = Obj("KnifeParticle", body);
        knifeFx.AddComponent<ParticleSystem>();
        knifeFx.SetActive(false);
        GameObject playerFire = Obj("PlayerFire", body);
        playerFire.AddComponent<ParticleSystem>();
        playerFire.SetActive(false);

        // The hand: the player's trigger, where the landings, pickups and hits arrive.
        GameObject hand = Obj(Hand, body, 0f, 2f, 0f, "PlayerHand");
        Box(hand, 1f, 1f, 1f);
        hand.AddComponent<Rigidbody>().isKinematic = true;
        hand.AddComponent<AudioSource>();
        coillisiontest ct = hand.AddComponent<coillisiontest>();
        ct.BloodPar = Prefab(prefabs, "Blood_Particle");
        ct.BloodPos = bloodPos.transform;
        ct.knifeparticle = knifeFx;
        ct.Burnfire = burnFire;
        ct.FallSound = Clip("Fall");
        ct.PopUpHelp = Clip("PopUpHelp");
        ct.BG_Sound = Clip("BG_Sound");
        ct.delayhelp = level == 1;
        Collect_coll cc = hand.AddComponent<Collect_coll>();
        cc.DiamondParticle = Prefab(prefabs, "Diamond_Vfx");
        cc.DiamondSound = Clip("Diamond");
        cc.KnifePowerUPSound = Clip("KnifePowerUp");
        cc.BerrySound = Clip("Berry");
        hand.AddComponent<StartOnStone>();

        Obj("Shadow_Plane", capsule).AddComponent<MeshRenderer>();
        GameObject light = Obj("PlayerLight", capsule, 0f, 3f, -2f);
        light.AddComponent<Light>();
        light.AddComponent<PlayerLight>();
        Obj("D_left", capsule, -2f, 4f, -22f);
        Obj("D_right", capsule, 2f, 4f, -22f);

        // The focus point that the tilt moves between its markers, and the markers' resting places.
        GameObject focus = Obj("CameraFocus", capsule, 0f, 2f, 0f);
        focus.AddComponent<AudioSource>();
        AccelerationFocus1 tilt = focus.AddComponent<AccelerationFocus1>();
        AccelerationFocus tiltOld = focus.AddComponent<AccelerationFocus>();
        tiltOld.enabled = false; // the older tilt focus, kept for PlayerAccelToggle
        tilt.top = tiltOld.top = Obj("Focus_Top", capsule, 0f, 5f, 0f).transform;
        tilt.bottom = tiltOld.bottom = Obj("Focus_Bottom", capsule, 0f, 2f, 0f).transform;
        tilt.left = tiltOld.left = Obj("Focus_Left", capsule, -5f, 2f, 0f).transform;
        tilt.right = tiltOld.right = Obj("Focus_Right", capsule, 5f, 2f, 0f).transform;
        tilt.Ref_top = Obj("Focus_Ref_Top", capsule, 0f, 5f, 0f).transform;
        tilt.Ref_bottom = Obj("Focus_Ref_Bottom", capsule, 0f, 2f, 0f).transform;
        tilt.Ref_left = Obj("Focus_Ref_Left", capsule, -5f, 2f, 0f).transform;
        tilt.Ref_right = Obj("Focus_Ref_Right", capsule, 5f, 2f, 0f).transform;

        Obj("GameManager", null).AddComponent<GameManager>();
    }

    // ---------------------------------------------------------------- the climb

    static void BuildClimb(int level)
    {
        GameObject climb = Obj("Climb", null);
        for (int step = 0; step < StoneTags.Length; step++)
        {
            if (StoneTags[step] == null) continue;
            Box(Obj(StoneName(step), climb, 0f, step * Step, 0f, StoneTags[step]), 3f, 1f, 3f);
        }

        // Respawn places: "CheckPoint" is the start; CheckPointN is where checkpoint N + 1 puts the player.
        Obj("CheckPoint", climb).AddComponent<CheckPoint>();
        int[] pointSteps = { 0, Flags[0].step, Flags[1].step, 9, 9 };
        for (int n = 1; n <= 4; n++)
        {
            CheckPoint point = Obj("CheckPoint" + n, climb).AddComponent<CheckPoint>();
            point.resetpos = new Vector3(0f, pointSteps[n] * Step, 0f);
        }

        foreach (var f in Flags)
        {
            GameObject flag = Obj(f.flag, climb, 2f, f.step * Step, 0f, "SaveCheckPoint");
            flag.AddComponent<Animator>();
            flag.AddComponent<AudioSource>();
            Box(flag, 2f, 3f, 2f);
            CheckFlag cf = flag.AddComponent<CheckFlag>();
            cf.morpher = Inactive("Morpher", flag);
            cf.pointlight = Inactive("PointLight", flag);
            cf.pointlight.AddComponent<Light>();
            cf.handTut = Inactive("HandTut", flag);
        }

        foreach (var d in Diamonds)
        {
            GameObject diamond = Obj(d.name, climb, d.x, d.step * Step + 1f, 0f, "diamond");
            Box(diamond);
            diamond.AddComponent<MeshRenderer>();
            diamond.AddComponent<Coll_rot>();
        }
        Box(Obj("Knife", climb, 0f, 2 * Step + 1f, 0f, "Knife"));

        // The rope or the ladder, and its top.
        string rope = ClimbName(level);
        float bottom = ClimbStep * Step, height = ClimbSteps * Step;
        Box(Obj(rope, climb, 0f, bottom + height / 2f, 0f, "Rop"), 1f, height, 1f);
        Box(Obj(rope + "_End", climb, 0f, bottom + height, 0f, "RopEnd"), 1f, 1f, 1f);

        GameObject end = Obj(LevelEnd, climb, 0f, EndStep * Step, 0f, "LevelEnd");
        Box(end, 3f, 2f, 3f);

        GameObject lockJump = Obj("CrossJump_Lock", climb, 0f, Step, 0f);
        Box(lockJump, 3f, 1f, 3f);
        lockJump.AddComponent<CrossJumpDisable>().lockCrossJump = true;

        // Where the level camera goes next: trigger "CamTrigger_N" aims at the object named "N".
        for (int n = 1; n <= 2; n++)
        {
            float y = (n == 1 ? 2 : 6) * Step;
            Obj(n.ToString(), climb, -4f, y + 1f, -14f);
            GameObject trig = Obj("CamTrigger_" + n, climb, 0f, y, 0f);
            Box(trig, 3f, 1f, 3f);
            trig.AddComponent<CamTrigger>().speed = 0.02f;
        }
    }

    static GameObject Inactive(string name, GameObject parent)
    {
        GameObject go = Obj(name, parent);
        go.SetActive(false);
        return go;
    }

    // ---------------------------------------------------------------- hazards

    /// <summary>
    /// One of each hazard kind along the climb, beside the column of stones. Bees only where BeeRot
    /// knows the level's world (levels 9 to 45); fireballs come down a ladder above level 30.
    /// </summary>
    static void BuildHazards(int level, GameObject prefabs)
    {
        GameObject hazards = Obj("Hazards", null);

        // Snake by the snake hole (step 3), and the triggers that play the snake's clips.
        GameObject snake = Obj("Snake", hazards, 1.5f, 3 * Step + 2f, 0f);
        snake.AddComponent<Animation>();
        snake.AddComponent<AudioSource>();
        Box(snake, 1f, 2f, 1f);
        snake.AddComponent<Enemy>().hitsound = Clip("SnakeHit");
        Obj("snake_anims", hazards, 1.5f, 3 * Step + 2f, 0f).AddComponent<Animation>();
        for (int n = 1; n <= 3; n++)
        {
            GameObject t = Obj("SnakeAnimations" + n, hazards, 0f, (2 + n) * Step - 2f, 0f);
            Box(t, 3f, 1f, 3f);
            t.AddComponent<SnakeAnimTrigger>();
        }
        Achievement("SmallStone_Achiv_0", hazards, 3);

        // Bats burst out of a spawner by the bat hole (beside step 7).
        Box(Obj(BatHole, hazards, 3f, 7 * Step, 0f, "BatHole"), 3f, 1f, 3f);
        GameObject spawner = Obj("BatCubes1", hazards, 4f, 7 * Step + 4f, 2f);
        spawner.AddComponent<AudioSource>();
        batman bm = spawner.AddComponent<batman>();
        bm.bat = Prefab(prefabs, "Bats");
        bm.batcave = Clip("BatCave");
        Obj("Bat_Attack", hazards, 4f, 7 * Step + 4f, 2f).AddComponent<AudioSource>();
        Achievement("Bat_Achiv_1", hazards, 7);

        // Spiders and chameleons: the attackers whose tap colliders a knife answers, beside the
        // rope, with the zones on either side that the hand enters when they attack.
        Box(Obj("Attack_Zone_R", hazards, 1f, 5 * Step, 0f, "RightStop"), 1f, 3f, 1f);
        Box(Obj("Attack_Zone_L", hazards, -1f, 5 * Step, 0f, "LeftStop"), 1f, 3f, 1f);
        Box(Obj("Spider_R", hazards, 2f, 5 * Step, -1f, "ToAttackSpR"), 1.5f, 1.5f, 1.5f);
        Box(Obj("Spider_L", hazards, -2f, 5 * Step, -1f, "ToAttackSpL"), 1.5f, 1.5f, 1.5f);
        Achievement("Spider_Achiv_2", hazards, 5);
        Box(Obj("Camelion_R", hazards, 2f, 8 * Step + 3f, -1f, "CamelionRgtTap"), 1.5f, 1.5f, 1.5f);
        Box(Obj("Camelion_L", hazards, -2f, 8 * Step + 3f, -1f, "CamelionLftTap"), 1.5f, 1.5f, 1.5f);

        // Lizard: walks once the hand passes under it.
        GameObject lizard = Obj("Lizard_1", hazards, 0f, 9 * Step + 10f, 0f, "DeadPin");
        lizard.AddComponent<AudioSource>();
        lizard.AddComponent<Animation>();
        Box(lizard, 1f, 1f, 2f);
        lizard.AddComponent<Lizard>().checkpointNo = 3; // above the flag of checkpoint 3
        Achievement("Salamender_Achiv_13", hazards, 9);

        // Bees (levels 9 to 45): an animated holder, the BeeRot, and a bee for each world.
        if (level >= 9 && level <= 45)
        {
            GameObject holder = Animated("Bees", hazards, -3f, 9 * Step, 0f);
            GameObject rot = Animated("BeeRot", holder);
            Transform beeStart = Obj("Bee_Start", hazards, -3f, 8 * Step, 0f).transform;
            Transform beeEnd = Obj("Bee_End", hazards, -3f, 9 * Step + 6f, 0f).transform;
            for (int w = 1; w <= 3; w++)
            {
                GameObject bee = Obj("Bee_W" + w, rot, tag: "Bee");
                Box(bee, 1.2f, 3f, 4.5f);
                bee.AddComponent<Animation>();
                Bee b = bee.AddComponent<Bee>();
                b.ischild = true;
                b.startposs = beeStart;
                b.endpos = beeEnd;
            }
            rot.AddComponent<BeeRot>();
            // A bee on its own beside them, patrolling between the markers and diving at the player below.
            GameObject free = Obj("Bee_Free", hazards, -3f, 8 * Step + 8f, 0f, "Bee");
            Box(free, 1.2f, 3f, 4.5f);
            free.AddComponent<Animation>();
            Bee fb = free.AddComponent<Bee>();
            fb.startposs = beeStart;
            fb.endpos = beeEnd;
            Achievement("Bee_Achiv_3", hazards, 9);
        }

        // A fire jet beside step 6.
        GameObject jet = Obj("Fire_Jet", hazards, 1.5f, 6 * Step + 2f, 0f, "Fire");
        jet.AddComponent<ParticleSystem>();
        jet.AddComponent<AudioSource>();
        Box(jet, 1f, 3f, 1f);
        Fire fire = jet.AddComponent<Fire>();
        fire.FireSound = Clip("FireJet");
        fire.PlayerFire = FindInactive(Player + "/" + Body + "/PlayerFire");

        // Fireballs fall from a spawner above step 8 onto a floor that takes them back; FireInst
        // makes the spawner's own looping source.
        GameObject balls = Obj("FireBalls", hazards, -1.5f, 8 * Step + 12f, 0f);
        FireInst fi = balls.AddComponent<FireInst>();
        fi.fireball = Prefab(prefabs, "Fireball");
        fi.fireBall = Clip("FireBall");
        fi.onLadder = level > 30;
        fi.startTime = 2f;
        fi.fireball_list = new System.Collections.Generic.List<GameObject>();
        GameObject floor = Obj("FireBall_Floor", hazards, -1.5f, 5 * Step, 0f);
        Box(floor, 3f, 1f, 3f);
        floor.AddComponent<FireBallDestroy>();

        // Arrows shot across step 5.
        GameObject shooter = Obj("Arrow_Shooter", hazards, 6f, 5 * Step + 2f, 0f);
        shooter.AddComponent<AudioSource>();
        Arrow ar = shooter.AddComponent<Arrow>();
        ar.arrowObject = Prefab(prefabs, "Arrow_Obj");
        ar.startTime = 2f;
        ar.delay = 3f;
        shooter.transform.localEulerAngles = new Vector3(0f, 0f, 90f);

        // Iron ball, swinging pin and wheel: the "DeadPin" killers.
        GameObject ball = Animated("Iron_Ball", hazards, -1.5f, 7 * Step + 3f, 0f, "DeadPin");
        ball.AddComponent<AudioSource>();
        Box(ball, 1.5f, 1.5f, 1.5f);
        ball.AddComponent<DeadBall>();

        GameObject pin = Animated("Dead_Pin", hazards, 1.5f, 2 * Step + 3f, 0f, "DeadPin");
        pin.AddComponent<AudioSource>();
        Box(pin);
        pin.AddComponent<ObstDeadPin>().DeadPinSound = Clip("DeadPin");

        GameObject wheel = Animated("Wheel_1", hazards, -1.5f, 6 * Step + 4f, 0f, "DeadPin");
        wheel.AddComponent<AudioSource>();
        Box(wheel, 2f, 2f, 0.5f);
        Wheel wh = wheel.AddComponent<Wheel>();
        wh.wheelGlow = Animated("Wheel_Glow", wheel).GetComponent<Animator>();

        // A stone that hides into the wall, and one that falls once touched.
        GameObject hiding = Animated("Hiding_Stone", hazards, -1.5f, 8 * Step, 0f);
        hiding.AddComponent<AudioSource>();
        GameObject hidingTop = Obj("Hiding_Stone_Top", hiding, tag: "Stone");
        Box(hidingTop, 3f, 1f, 3f);
        HidingStone hs = hiding.AddComponent<HidingStone>();
        hs.hide = hiding.GetComponent<Animator>();
        hs.movingAudio = Clip("StoneMove");
        hs.childCollider = hidingTop;
        hs.startTimer = 3f;

        GameObject falling = Obj("Falling_Stone", hazards, 1.5f, 9 * Step, 0f, "Stone");
        Box(falling, 3f, 1f, 3f);
        falling.AddComponent<fallingStone>();

        if (level == 45) Achievement("Dieb4finalstone", hazards, 9);
    }

    /// <summary>A trigger by a hazard whose name picks the achievement that the hand reaching it unlocks.</summary>
    static void Achievement(string name, GameObject parent, int step)
    {
        GameObject go = Obj(name, parent, 0f, step * Step + 0.5f, 0f);
        Box(go, 3f, 1f, 3f);
        go.AddComponent<AchievementDetect>();
    }

    static GameObject FindInactive(string path)
    {
        string[] parts = path.Split('/');
        foreach (GameObject go in Engine.Objects)
            if (go.transform.parent == null && go.name == parts[0])
            {
                Transform t = go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                if (t != null) return t.gameObject;
            }
        return null;
    }

    // ---------------------------------------------------------------- scenery and sound

    static void BuildScenery(int level)
    {
        GameObject scenery = Obj("Scenery", null);

        // Background music, removed when the level is complete.
        Obj("BGSound_Object", scenery).AddComponent<AudioSource>();

        // Ambient sounds: world 2 mutes its own by the camera's distance, the others loop theirs.
        if (level >= 16 && level <= 30)
        {
            foreach (var (name, step, x) in new[] { ("WaterDrops", 2, 3f), ("fire_Torch", 6, -3f) })
            {
                GameObject source = Obj(name, scenery, x, step * Step, 3f);
                source.AddComponent<AudioSource>();
                source.AddComponent<WOrld2Ambiance>();
            }
        }
        else
        {
            Obj("Drops_Ambiance", scenery, 3f, 2 * Step, 3f).AddComponent<Ambiance>();
            Obj("Fire_Ambiance", scenery, -3f, 6 * Step, 3f).AddComponent<Ambiance>();
        }

        // A scrolling texture (lava or water at the bottom of the pit).
        GameObject pit = Obj("Pit_Surface", scenery, 0f, -20f, 0f);
        pit.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Diffuse")) { name = "PitSurface" };
        pit.AddComponent<TextureOffset>();

        // Wall pieces that CombineChildren merges into one mesh a material.
        GameObject walls = Obj("Walls", scenery, 0f, 0f, 4f);
        var wallMaterial = new Material(Shader.Find("Diffuse")) { name = "Wall" };
        for (int n = 0; n < 2; n++)
        {
            GameObject piece = Obj("Wall_" + n, walls, 0f, n * 2 * Step, 0f);
            piece.AddComponent<MeshFilter>().sharedMesh = Quad("Wall_" + n);
            piece.AddComponent<MeshRenderer>().sharedMaterial = wallMaterial;
        }
        walls.AddComponent<CombineChildren>();

        // Debug helpers of the level: a key that shifts an object, a GUI rotator, an empty button.
        Obj("Debug_Shift", scenery, 0f, 0f, 10f).AddComponent<setrotate>();
        GameObject gui = Obj("Debug_Gui", scenery);
        gui.AddComponent<jump>();
        gui.AddComponent<Test1>();
    }

    static Mesh Quad(string name)
    {
        var mesh = new Mesh { name = name };
        mesh.vertices = new[] { new Vector3(-5f, 0f, 0f), new Vector3(5f, 0f, 0f), new Vector3(5f, 10f, 0f), new Vector3(-5f, 10f, 0f) };
        mesh.triangles = new[] { 0, 2, 1, 0, 3, 2 };
        return mesh;
    }

    // ---------------------------------------------------------------- the in-game screens (NGUI)

    static void BuildGui(int level, GameObject prefabs)
    {
        // The UI root stands apart from the level, so that no ray from the level camera meets a widget's collider.
        GameObject root = Obj("GUI_Script", null, 10000f, 10000f, 0f);
        root.AddComponent<AudioSource>();
        gameplayGUIBtns gui = root.AddComponent<gameplayGUIBtns>();
        gui.ButtonSound = Clip("ButtonClick");
        root.AddComponent<AssignValues>();
        root.AddComponent<AudioManager>();
        root.AddComponent<AudioFader>();
        if (level == 15 || level == 30) // NextLevel recounts the stars there before a world's end
            Obj("Stars", null).AddComponent<CollectStars>();

        // HUD
        GameObject hud = Obj("HUD", root);
        Button("BG_pause", hud, 400f, 220f, gui, "Pause").GetComponent<UISprite>().spriteName = "Layer-3";
        Label("Label", Obj("BG_diamond", hud, -400f, 220f), "0");
        Label("Tot_Diamond", hud, "0");
        for (int n = 1; n <= 3; n++) Widget<UISprite>("BG_heart" + n, hud, -300f + 30f * n, 220f);
        Label("BG_Level_Label", hud);
        GameObject timer = Obj("Timer", hud, 0f, 220f);
        timer.AddComponent<UILabel>();
        timer.AddComponent<BigTimer>();
        GameObject count = Animated("Diamond_Count", hud, -400f, 180f);
        Label("Count_label", count);
        count.AddComponent<DiamondCount>();
        Label("DoubleTap", hud, "Double tap to save");
        Button("SvePop", hud, 0f, 150f, gui, "ActivateCheckpoint").AddComponent<Animator>(); // the save popup
        Widget<UISprite>("Left_Tap", hud, -200f, 0f);
        Widget<UISprite>("Rightt_Tap", hud, 200f, 0f);
        Widget<UISprite>("leftCube", hud, -250f, 0f);
        Widget<UISprite>("rightCube", hud, 250f, 0f);
        Button(ClimbButton, hud, 400f, -150f).AddComponent<RepeatButtons>();
        Button(SlideButton, hud, 400f, -220f).AddComponent<RepeatButtons>().slide = true;
        Obj("FbLogging", hud).AddComponent<FacebookShare>();

        // Blur textures behind the panels.
        Widget<UITexture>("Detail_Texture", root).alpha = 0f;
        Widget<UITexture>("Highscore_Texture", root).alpha = 0f;

        // Detail page, shown at a level's start after "Next".
        GameObject detail = Obj("Detail_Page", root, 0f, 1200f);
        detail.AddComponent<UISprite>();
        Label("Level_No", detail, level.ToString());
        Label("DimondLabel_Ac", detail);
        Label("TimeLabel_Ac", detail);
        Label("LifeCount_Ac", detail);
        Stars3(detail);
        Button("Start", detail, 0f, -150f, gui, "Detail_Ok");
        detail.AddComponent<DetailPage>();

        // Pause panel.
        GameObject pause = Obj("BG_small", root, 0f, 1000f);
        pause.AddComponent<UISprite>();
        Label("DimondLabel", pause);
        Label("TimeLabel", pause);
        Stars3(pause);
        Button("BG_resume", pause, -120f, -100f, gui, "Pause_Resume");
        Button("BG_Restart", pause, 0f, -100f, gui, "Pause_Restart");
        Button("BG_home", pause, 120f, -100f, gui, "Pause_Home");
        pause.AddComponent<Pause_Stars>();

        // Level complete screen: the stars fly in by their animators.
        GameObject complete = Animated("BG", root);
        complete.AddComponent<UISprite>();
        for (int n = 1; n <= 3; n++)
        {
            GameObject star = Animated("Star" + n, complete, -100f + 100f * (n - 1), 100f);
            star.AddComponent<AudioSource>();
            star.AddComponent<UISprite>();
        }
        Label("GameScore", complete);
        Label("HighScore", complete);
        Label("Prev_Score", complete);
        Label("BG_Level_Complete", complete);
        Label("DimondLabel_LcU", complete);
        Label("TimeLabel_LcU", complete);
        Button("Home", complete, -120f, -150f, gui, "Home");
        Button("NextLevel", complete, 120f, -150f, gui, "NextLevel");
        Button("Retry", complete, 0f, -150f, gui, "Retry");
        GameObject ach = Animated("Ach_Popup", complete, 0f, 200f);
        AchUnlocked au = ach.AddComponent<AchUnlocked>();
        au.par_pos = ach.transform;
        au.starParticle = Prefab(prefabs, "Star_Particle");

        // High score panel: submit the time to the leaderboard, share it, or close.
        GameObject hs = Obj("HighScorPanal_Texture", root, 1200f, 0f);
        hs.AddComponent<UITexture>();
        Button("LeaderShare_Btn", hs, -100f, -100f, gui, "Yes_Highscore").AddComponent<HighScorePanel>().isyes = true;
        gui.hsfbshare = Button("FBShare_Btn", hs, 100f, -100f, gui, "FbShare").GetComponent<AudioSource>();
        GameObject no = Button("No_Button", hs, 0f, -160f, gui, "No_Highscore");
        no.AddComponent<HighScorePanel>();
        gui.lchno = no.GetComponent<AudioSource>();
        Button("Close", hs, 300f, 200f, gui, "Close_SubmitScore");

        // Game over panel: before a checkpoint "Try again?" yes or no, after one retry or level
        // select, with a life for a video or for diamonds.
        GameObject over = Obj("GameOver", root, 0f, 1000f);
        over.AddComponent<UITexture>();
        over.AddComponent<AudioSource>();
        Label("Game Over Text", over, "Game Over");
        Label("Do u retry", over);
        Label("TryAgain_Labl", over);
        Button("Retry_GameOver", over, 120f, -140f, gui, "Retry");
        Button("Level_Btn", over, -120f, -140f, gui, "Level_Selection");
        Button("Yes_Btn", over, 120f, -80f, gui, "gameover_Yes");
        Button("No_Btn", over, -120f, -80f, gui, "gameover_No");
        Button("Video_btn", over, 0f, 40f, gui, "Watchvidoforlife");
        Button("100dimonds", over, 0f, -20f, gui, "OpenDiamondCart");
        Box(Obj("Life_Collider", over), 800f, 500f, 1f).enabled = false;
        GameObject guard = Obj("Life_Colliderandbuybtn", over);
        guard.AddComponent<UISprite>();
        Box(guard, 800f, 500f, 1f).enabled = false;

        // Earn-diamonds panel: diamonds for a video or a purchase.
        GameObject cart = Obj("NotEnouf_Dimnds", root, 0f, 1000f);
        cart.AddComponent<UITexture>();
        Button("Video_Text", cart, -120f, -35f, gui, "Watchvideo").AddComponent<UILabel>();
        Button("Buy_text", cart, 120f, -35f, gui, "BuyDimonds").AddComponent<UILabel>();
        Label("Video_DimndLbl", cart);
        Label("Diamond_Price", cart);
        Button("Cart_Close", cart, 300f, 200f, gui, "CloseCart");

        if (HelpLevel(level))
            Obj("Help", root).AddComponent<UIPanel>();
    }

    static void Stars3(GameObject parent)
    {
        for (int n = 1; n <= 3; n++) Widget<UISprite>("star" + n, parent, -60f + 60f * (n - 1), 60f);
    }

    // ---------------------------------------------------------------- tutorial hints

    static bool HelpLevel(int level) { return level == 1 || level == 2 || level == 9 || level == 16 || level == 31; }
    static bool HelpsLevel(int level) { return level == 5 || level == 9 || level == 31; }
    static bool RightHandLevel(int level) { return level == 1 || level == 2 || level == 9 || level == 16 || level == 31; }
    static bool LeftHandLevel(int level) { return level == 2 || level == 9 || level == 16 || level == 31; }

    /// <summary>
    /// The tutorial popups (animators) and the hint triggers of levels 1, 2, 5, 9, 16 and 31, as
    /// coillisiontest and gameplayGUIBtns find them on those levels.
    /// </summary>
    static void BuildHints(int level)
    {
        GameObject panel = GameObject.Find("GUI_Script/Help") ?? GameObject.Find("GUI_Script/HUD");
        if (RightHandLevel(level))
        {
            if (level != 9 && level != 31) Animated("Hand", panel);
            for (int n = 1; n <= 4; n++) Animated("Arrow" + n, panel);
        }
        if (LeftHandLevel(level))
        {
            Animated("Hand_l", panel);
            for (int n = 1; n <= 4; n++) Animated("Arrow" + n + "_l", panel);
        }
        if (level == 1 || level == 2) Widget<UISprite>("help_hand", panel);
        if (HelpsLevel(level))
        {
            Animated("Swipe", panel);
            Animated("SwipeDia", panel);
            Animated("Attack", panel);
        }
        if (HelpsLevel(level) || level == 10)
            Animated("Rope", panel).AddComponent<UISprite>();
        if (level == 9 || level == 31)
        {
            Animated("Rope1", panel);
            Widget<UISprite>("L_R_pop", panel);
        }

        // The triggers along the climb. "Hint1" and "Hint2" are also the popups that leaving them removes.
        GameObject hints = Obj("Hints", null);
        if (RightHandLevel(level) && level != 9 && level != 31)
        {
            Hint("Hint1", hints, 1, "Hint1");
            Hint("Hint1_Exit", hints, 2, "Hintexit");
        }
        if (level == 2 || level == 16)
        {
            Hint("Hint2", hints, 2, "Hintl");
            Hint("Hint2_Exit", hints, 3, "Hintlexit");
        }
        if (level == 5)
        {
            Hint("Hint5", hints, ClimbStep, "Hint5");
            Hint("Hint4", hints, 6, "Hint4");
        }
        if (level == 9 || level == 31)
        {
            Hint("Hint2", hints, ClimbStep, "Hint2");
            Hint("Hint3", hints, 6, "Hint3");
        }
    }

    static void Hint(string name, GameObject parent, int step, string tag)
    {
        Box(Obj(name, parent, 0f, step * Step, 0f, tag), 3f, 1f, 3f);
    }

    // ---------------------------------------------------------------- Level_46, the ending

    /// <summary>
    /// The ending: the climber goes up its last ladder, the screen fades to a second camera with the
    /// other player, and the hand reaching the end trigger fades to the menu.
    /// </summary>
    static void BuildEnding()
    {
        GameObject camObj = Obj("Camera", null, 0f, 1f, -10f, "MainCamera");
        Camera cam1 = camObj.AddComponent<Camera>();
        GameObject music = Obj("Cam", camObj);
        music.AddComponent<AudioSource>();
        music.AddComponent<BG_Sfx>();
        Obj("_camboy", camObj).AddComponent<AudioSource>();

        GameObject camObj2 = Obj("Camera2", null, 0f, 20f, -10f);
        Camera cam2 = camObj2.AddComponent<Camera>();

        GameObject climber = Obj("FinalClimber", null);
        climber.AddComponent<Animation>();
        GameObject hand = Obj(Hand, climber, 0f, 2f, 0f, "PlayerHand");
        Box(hand);
        hand.AddComponent<AudioSource>();
        GameObject player2 = Obj("Player2", null, 0f, 20f, 0f);
        player2.AddComponent<Animation>();

        GameObject screen = Obj("GUI_Script", null);
        screen.AddComponent<AudioManager>();
        screen.AddComponent<AudioFader>();
        GameObject over = Obj("GameOver", screen);
        over.AddComponent<AudioSource>();
        UITexture black = Widget<UITexture>("BlackScreen", screen);
        black.alpha = 0f;

        FinalStory story = climber.AddComponent<FinalStory>();
        story.cam1 = cam1;
        story.cam2 = cam2;
        story.cam_2 = camObj2;
        story.player2 = player2;
        story.blackScreen = black;

        GameObject end = Obj("TheEnd", null, 0f, 22f, 0f);
        Box(end, 3f, 2f, 3f);
        TheEnd te = end.AddComponent<TheEnd>();
        te.cam = cam2;
        te.camend = camObj2;
        te.playerend = player2;
        te.capsule = climber;
        GameObject dl = Obj("Directional_Light", null);
        te.dl = dl.AddComponent<Light>();
        te.pointlight = Obj("Point_Light", end);
        te.fl = te.pointlight.AddComponent<Light>();
    }
}

/// <summary>
/// Host side, the physics engine's first report in a level: the hand overlaps the stone that the
/// player starts on (the first stone, or a checkpoint's stone on a respawn), so it is told of that
/// stone in its first frame, as OnTriggerEnter. Later contacts come from the input script.
/// </summary>
public class StartOnStone : MonoBehaviour
{
    static readonly string[] GroundTags = { "Stone", "Hole", "SnakeHole", "BatHole" };

    void Update()
    {
        enabled = false;
        Vector3 at = transform.root.position;
        foreach (GameObject ground in Engine.Objects)
        {
            Collider box = ground.GetComponent<Collider>();
            if (box == null || !box.enabled || !ground.activeInHierarchy || Array.IndexOf(GroundTags, ground.tag) < 0) continue;
            Vector3 p = ground.transform.position;
            if (Mathf.Abs(p.y - at.y) < 1f && Mathf.Abs(p.x - at.x) < 1f && Mathf.Abs(p.z - at.z) < 1f)
            {
                gameObject.SendMessage("OnTriggerEnter", box, SendMessageOptions.DontRequireReceiver);
                ground.SendMessage("OnTriggerEnter", GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
                return;
            }
        }
    }
}
