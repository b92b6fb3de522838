/*
 * Runs the player's side of a level: it reads saved lives, diamonds and checkpoint from
 * PlayerPrefs, reacts to trigger contacts, decides when the character falls or dies, and scores
 * the level when its end is reached. Start binds scene objects by name, picks tutorial hints from
 * the level number and places the capsule at the saved checkpoint, and Update relies on those
 * references. The trigger callbacks mostly set flags such as onStone, onrope, isBat, isDeadPin,
 * life and Finish. Update turns those flags into gravity, animation, life loss, the death fade,
 * star awards, best-time saves and leaderboard prompts. Much of the shared state is static, on
 * this class and on PlayerController, Enemy and gameplayGUIBtns, and static values live on across
 * scene loads unless Start resets them.
 */
using UnityEngine;
using GameAnalyticsSDK;

public class coillisiontest : MonoBehaviour {

    /* Encrypt All the 24 patterns with game unique strings 
     * All possibilites and patterns are saved in this array
     * */
    public string[,] EncryptPattern;

    /* Will be all the stuffs how many stars earned per each lvl in integer unit after encryption in this string 
     * */
    public string Cloud_StarsStr;

    /* To store total levels played before disaster in pref and Gui
     * */
    public static UILabel Diamond_LC, Time_LC;
    /// <summary>
    /// Bound in Start to the "Tot_Diamond" label; Update rewrites its text every frame from
    /// totalDiamondToSave.
    /// </summary>
    public static UILabel Tot_dimond;

    /* Key Variables to change on overall logic and controls
     * */
    public UILabel mGameScore;
    public UILabel PLife;
    public UILabel HighScore_Label;
    public UILabel Prev_HighScore;
    public UILabel DiamondsLbl_Hud;
    public static int maxBerry;
    /// <summary>
    /// Diamond target for the level: on completion the diamond star is awarded when diamondCount is
    /// at least this value. It is not assigned in this class.
    /// </summary>
    public static int maxDiamond;
    /// <summary>
    /// Seconds spent off any stone, hole or rope while not on a rocket; once it reaches 0.3 the
    /// fall starts. Entering a ground or rope trigger, or a landing handled in Update, sets it back
    /// to 0.
    /// </summary>
    private float timer;
    private float FallTimer;
    /// <summary>
    /// Delay before the level-complete animation, which plays only after 0.3 seconds of Finish
    /// while Enemy.FallOff is still false.
    /// </summary>
    private float FinalTimer;
    /// <summary>
    /// Shared frame-time counter. During completion the star and analytics block waits until it
    /// passes 1.5 seconds; a landing in Update resets it to 0.
    /// </summary>
    private float guitimer;
    /// <summary>
    /// Best time stored for this level when Start ran, kept so the completion panel can show the
    /// old best even after a new one is written to PlayerPrefs.
    /// </summary>
    private float Prev_hScore;
    /// <summary>
    /// True while the collider is inside a Stone, Hole, SnakeHole, BatHole or Rop trigger, or once
    /// the level has ended; Update treats false as airborne and starts counting timer.
    /// </summary>
    public bool onStone;
    public bool OneTimLevelCmpt;
    /// <summary>
    /// Lets StarCountEncrypt and SavDataToDb run once per completion; Start clears it.
    /// </summary>
    public bool cloudsave_ontim;
    /// <summary>
    /// Guards the star, analytics and achievement block in Update so it runs once, on the first
    /// frame guitimer exceeds 1.5.
    /// </summary>
    public bool starobtinOnetine;
    /// <summary>
    /// Guards the LevelComplete animation, sound and background-music removal so they happen once
    /// per level.
    /// </summary>
    public bool LevelEndOnece;
    public static bool finishA;
    /// <summary>
    /// Set by the LevelEnd trigger or LevelEndHack and cleared only in Start; while it is true
    /// Update runs the completion branch every frame and copies it into isFinish and finishA.
    /// </summary>
    public static bool Finish;
    /// <summary>
    /// Makes gameplayGUIBtns.GameOver and the fail analytics event fire once when the life pref
    /// reaches 0.
    /// </summary>
    public static bool GameOver_OneTime;
    public static int Achievement_No;
    /// <summary>
    /// Set when a leaderboard submission was asked for while Google Play was not connected, just
    /// before a connection attempt starts.
    /// </summary>
    public static bool HighScoreYesButtPres;
    public static bool ReportAchiButt;

    [HideInInspector]
    public GameObject Player;
    [HideInInspector]
    public GameObject Capsule;
    [HideInInspector]
    public GameObject CameraObject;
    [HideInInspector]
    public GameObject pause;
    public GameObject BloodPar;
    /// <summary>
    /// Panel found by the name "HighScorPanal_Texture"; static so the static HighScorePanel_Show
    /// can move it.
    /// </summary>
    public static GameObject HighScorPanl;
    public AudioClip FallSound;
    public AudioClip PopUpHelp;
    public AudioClip BG_Sound;
    public AudioClip Levelcomplete;
    public AudioClip GameOver;
    [HideInInspector]
    public Transform Checkpoint1;
    public Transform BloodPos;
    //to send to achievment manager
    public static float TimeElapsed4Star; //To Get Berry stars
    /// <summary>
    /// Holds the raw timerScore of the finished run; this is the value compared with, and saved as,
    /// the level's best time.
    /// </summary>
    public static float LC_HighScore; //Lvl complete time for high score const
    //To send to lead board
    public static float LeadrBord_Scor;//Lvl complete time For leadboard const

    /// <summary>
    /// Checkpoint poses: a "checkpoint" pref of 1 uses resetvalues, and 2, 3, 4 and 5 use
    /// resetvalues1 to resetvalues4. Start copies resetangle and resetpos from the chosen one onto
    /// the capsule.
    /// </summary>
    public CheckPoint resetvalues1;
    public CheckPoint resetvalues2;
    public CheckPoint resetvalues3;
    public CheckPoint resetvalues4;
    public CheckPoint resetvalues;
    /// <summary>
    /// One-shot guard shared by the fall, bat, bee, fireball and pin paths: each plays its first
    /// animation only while i is 0 and then increments it. A landing in the first 0.8 seconds of a
    /// fall sets it back to 0.
    /// </summary>
    private int i;
    /// <summary>
    /// Scratch copy of the "life" pref, used only to decrement and store it when a death is
    /// confirmed.
    /// </summary>
    [HideInInspector]
    public int PlayLife;



    /*  Animations for Starts , Bg , for hints ,for try again and other
     *  cutscenes are taken care with the below variables
     * */
    private Animator MainCam;
    /// <summary>
    /// Star animators are bound by scene name: berryStar to "Star2", diamondStar to "Star1" and
    /// deadStar to "Star3", matching the star2, star1 and star3 keys they award.
    /// </summary>
    private Animator berryStar;
    private Animator diamondStar;
    private Animator deadStar;
    private Animator bg;
    private Animator home;
    private Animator nextlevel;
    private Animator retry;
    private Animator swipediaA;
    private Animator ropeA;
    private Animator ropeB;

    /// <summary>
    /// Diamonds for the current attempt. Start loads it from the "diamonds" pref, after writing 0
    /// there when "life" is 2; each diamond trigger adds one, and completion compares it with
    /// maxDiamond.
    /// </summary>
    public static int diamondCount;
    public static int lifeCount;
    public static int TotalDiamond;
    /// <summary>
    /// Running lifetime diamond total, loaded from "Total_Diamond" in Start, raised per diamond and
    /// written back when a life is lost or the LevelEnd trigger is hit; the HUD total label shows
    /// it.
    /// </summary>
    public static int totalDiamondToSave;
    /// <summary>
    /// Set in Start for levels 5, 9 and 31; when true, the swipe and rope tutorial animators are
    /// bound.
    /// </summary>
    public bool helps;
    /// <summary>
    /// Per-run star flags set at completion: star1 for diamonds, star2 for time, star3 for not
    /// losing a life. Start zeroes them.
    /// </summary>
    [HideInInspector]
    public int star1;
    [HideInInspector]
    public int star2;
    [HideInInspector]
    public int star3;
    /// <summary>
    /// PlayerPrefs key holding the level's best star count, e.g. "star7" for level 7; built in
    /// Start.
    /// </summary>
    [HideInInspector]
    public string totalStar;
    /// <summary>
    /// Per-star PlayerPrefs keys such as "star1_7"; once a star is earned its key is set to 1, and
    /// nothing in this class sets it back.
    /// </summary>
    [HideInInspector]
    public string star_1;
    [HideInInspector]
    public string star_2;
    [HideInInspector]
    public string star_3;
    //These variables are very important to know level no and no stars 
    [HideInInspector]
    public static int levelno;
    [HideInInspector]
    public int totalStarsCollected;
    /*Berry , total Diamond , high score Variables that are set on total level complete for achievement manager
     * */
    [HideInInspector]
    public float scoreObtained;
    [HideInInspector]
    public float BerryScore;
    [HideInInspector]
    public float DiamondScore;
    /// <summary>
    /// Set at completion to scoreObtained, the run time in thousandths as a rounded float.
    /// </summary>
    [HideInInspector]
    public float HighScore;
    /// <summary>
    /// Copied from BigTimer.m_tot_MilliSeconds when the level ends. Update shows it with two
    /// decimals and " Sec", and multiplies it by 1000 and rounds it for the leaderboard, e.g.
    /// 12.3456 gives 12346.
    /// </summary>
    public float timerScore;
    [HideInInspector]
    public static string score2Display;
    /// <summary>
    /// Key of the level's best time, "HighscoreL" plus the level number; a stored 0 is treated as
    /// no best yet.
    /// </summary>
    [HideInInspector]
    public static string High_Score;

    /* Start All the variables used for tutorial
     * pop ups on trigger enter and exit with animation
     * */
    public bool handhelp;
    /// <summary>
    /// Set with handhelp and helps from the level number in Start; when true the left-side hand and
    /// arrow animators "Hand_l" and "Arrow1_l" to "Arrow4_l" are bound.
    /// </summary>
    public bool lefthandhelp;
    public bool startHelp;
    /// <summary>
    /// When set, the Hint1 trigger only raises startHelp and Update shows the arrows and hand after
    /// 3 seconds; otherwise they show at once.
    /// </summary>
    public bool delayhelp; //need delay for first level
    /// <summary>
    /// Seconds since startHelp became true; the delayed hint appears once it passes 3.
    /// </summary>
    private float timerHelp;
    private Animator arrow1;
    private Animator arrow2;
    private Animator arrow3;
    private Animator arrow4;
    private Animator hand;
    private Animator arrow1_l;
    private Animator arrow2_l;
    private Animator arrow3_l;
    private Animator arrow4_l;
    private Animator hand_l;
    private GameObject arrow_go;
    private GameObject hand_go;

    public bool chamelionHelp;
    /// <summary>
    /// Lets the death fade in Update be started only once per attempt.
    /// </summary>
    public bool onetimefader2;

    //////////

    public int TotLvlsPlayed;
    public string LevlStarCount;
    public string FirstStar;
    public string SecondStar;
    public string ThirdStar;

    /// <summary>
    /// True while the player is standing or safely caught; cleared on any fall, hit or burn, and
    /// the Bee trigger acts only while it is still true.
    /// </summary>
    public static bool life = true;
    // Audio Variables
    public AudioSource GameOverAudioS;

    // Highscore blur and coordinate vars
    [HideInInspector]
    public float hs_timer;
    /// <summary>
    /// Set once the new-best panel has been shown, so the 3-second wait and the save do not repeat.
    /// </summary>
    public bool stop_hs;

    //Variables To Hide Hud and to restrict gameover menu till animation completes
    public static bool hide_hud;
    /// <summary>
    /// Set when the "life" pref reaches 0 during the death handling in Update; Start clears it.
    /// </summary>
    public static bool isgameover;

    //Gameobjects to Hide when the capsule collides with snake
    public GameObject knifeparticle;

    //Public static variables for easy accesss for other scripts
    public static bool IsAnimChange;
    /// <summary>
    /// True while in a rope trigger; a landing in Update plays the rope idle animation when it is
    /// set, and the rope-fall check fires when it is false but onropedown is still true.
    /// </summary>
    public static bool onrope;

    public static bool onStoneIdeal;
    public static bool isFinish;
    /// <summary>
    /// Decides what HighScorePanel_Show does: move the panel in when true, otherwise load the next
    /// level. The leaderboard Yes and No flags both clear it.
    /// </summary>
    public static bool IsHighScored;



    public AudioSource audSrc;

    public PlayerController playerScript;
    /// <summary>
    /// Makes the life decrement in Update happen once per death; Start sets it and the first
    /// decrement clears it.
    /// </summary>
    bool ontimefade;
    /// <summary>
    /// Seconds since the player's Rigidbody started using gravity. Below 0.8 a landing can still
    /// save the player, above 0.8 the death is final, and above 2.3 this object's audio is muted.
    /// </summary>
    public static float escape_timer;
    /// <summary>
    /// Marks a death by the bat hole or by dropping off a rope; it makes Update treat the fall as
    /// fatal at once, so no landing can reset it.
    /// </summary>
    [HideInInspector]
    public bool isBat = false;
    /// <summary>
    /// Marks a death by fireball or pin; like isBat it blocks the landing recovery in Update.
    /// </summary>
    [HideInInspector]
    public bool isDeadPin = false;
    /// <summary>
    /// Keeps the death effects in Update (fall sound, collider removal, HUD hiding or burn texture)
    /// to one pass.
    /// </summary>
    bool onceDie = false;
    AudioSource audios;
    /// <summary>
    /// Set on entering a rope and cleared on a ground trigger; unlike onrope it stays set after
    /// leaving the rope, which is what the rope-fall check in Update looks for.
    /// </summary>
    bool onropedown = false;

    //temp gu vars
    GameObject leftTap, rightTap, hint1, hint2, HintTap1;

    //Burning ur man in hell
    public Texture2D Burn;
    public GameObject BurnPlayer, Burnfire;

    /// <summary>
    /// fallsoundOnetime keeps the fall sound to one play per death.
    /// </summary>
    public bool gameoverOnetime = false, fallsoundOnetime = false;

    public static bool achive_4, achive_5, achive_6, achive_11, achive_19, achive17;

    /// <summary>
    /// Set when the level's saved star total rises on completion; Start clears it.
    /// </summary>
    public static bool setNotification = false;
    /// <summary>
    /// Diamonds picked up since Start, counted alongside diamondCount but set back to 0 each time
    /// Start runs.
    /// </summary>
    public static int tempCount = 0;

    /// <summary>
    /// Seconds since escape_timer passed 0.8; the death fade waits until it is over 1.
    /// </summary>
    float deathCamTimer;
    /// <summary>
    /// Resets per-attempt state and binds scene objects by name; GameObject.Find returns null for a
    /// missing name, so every name used here must exist in the level scene. The level number fixes
    /// the tutorial flags before the matching animators are bound, and the star and best-time keys
    /// are built before Prev_hScore is read. Lives and checkpoint come last: with 0 lives the prefs
    /// are reset and the level is loaded again, otherwise the capsule is moved to the saved
    /// checkpoint.
    /// </summary>
    void Start() {

        LevelEndOnece = false;

        setNotification = false;

        LocalNotification.once = false;
        GameObject.Find("Game Over Text").GetComponent<UILabel>().fontSize = 28;

        GameObject.Find("TryAgain_Labl").GetComponent<UILabel>().text = "Try Again ?";
        GameObject.Find("Do u retry").GetComponent<UILabel>().text = "You can do it !!!";
        GameOver_OneTime = false;
        DeathPit_AndroidGoogleAds.instance.StartInterstitialAd();
        DeathPit_AndroidGoogleAds.instance.LoadInterstitialAd();
        GameObject.Find("leftCube").SetActive(false);
        GameObject.Find("rightCube").SetActive(false);
        // With fewer than 2 lives left, BigTimer's static start flag is set.
        if (PlayerPrefs.GetInt("life") < 2) {
            BigTimer.m_startTimer = true;
        }
        // The third heart is always removed; Update removes BG_heart2 and BG_heart1 as the life
        // pref drops to 1 and 0.
        Destroy(GameObject.Find("BG_heart3"));


        // Lookup table for Pattrn: column 0 is a three-character star pattern, column 1 the digit
        // written for it. Each character is 1 if that star (star1, star2, star3 in order) is saved
        // for a level, e.g. "101" means the first and third stars and maps to "6".
        EncryptPattern = new string[8, 2];
        EncryptPattern[0, 0] = "000";
        EncryptPattern[0, 1] = "0";

        EncryptPattern[1, 0] = "001";
        EncryptPattern[1, 1] = "1";

        EncryptPattern[2, 0] = "010";
        EncryptPattern[2, 1] = "2";

        EncryptPattern[3, 0] = "100";
        EncryptPattern[3, 1] = "3";

        EncryptPattern[4, 0] = "111";
        EncryptPattern[4, 1] = "4";

        EncryptPattern[5, 0] = "110";
        EncryptPattern[5, 1] = "5";

        EncryptPattern[6, 0] = "101";
        EncryptPattern[6, 1] = "6";

        EncryptPattern[7, 0] = "011";
        EncryptPattern[7, 1] = "7";

        // Cleared here because Pattrn only appends to it, so StarCountEncrypt builds it from
        // scratch on each load.
        Cloud_StarsStr = string.Empty;
        starobtinOnetine = false;
        cloudsave_ontim = false;
        TotalDiamond = PlayerPrefs.GetInt("Total_Diamond");
        totalDiamondToSave = PlayerPrefs.GetInt("Total_Diamond");
        tempCount = 0;
        achive_4 = achive_5 = achive_6 = achive_11 = achive_19 = achive17 = false;
        onrope = false;
        fallsoundOnetime = gameoverOnetime = false;
        GameOverAudioS = GameObject.Find("GameOver").GetComponent<AudioSource>();
        GameOver = (AudioClip)Resources.Load("GameOverSound");
        Burn = (Texture2D)Resources.Load("PlayerBurn");
        BurnPlayer = GameObject.Find("THE_DEATH_PIT_MESH");
        DiamondsLbl_Hud = GameObject.Find("BG_diamond/Label").GetComponent<UILabel>();
        leftTap = GameObject.Find("Left_Tap");
        rightTap = GameObject.Find("Rightt_Tap");
        // Tutorial layout by level: 1 shows the right hand only, 2 and 16 both hands, 5 only the
        // swipe and rope hints, 9 and 31 all of them, and other levels none.
        if (gameplayGUIBtns.CurrLevelNo == 1)
        {
            handhelp = true;
            lefthandhelp = false;
            helps = false;
        }
        else if (gameplayGUIBtns.CurrLevelNo == 2 || gameplayGUIBtns.CurrLevelNo == 16)
        {
            handhelp = true;
            lefthandhelp = true;
            helps = false;
        }
        else if (gameplayGUIBtns.CurrLevelNo == 5)
        {
            helps = true;
            handhelp = false;
            lefthandhelp = false;
        }
        else if (gameplayGUIBtns.CurrLevelNo == 9 || gameplayGUIBtns.CurrLevelNo == 31)
        {
            helps = true;
            handhelp = true;
            lefthandhelp = true;
        }
        else
        {
            handhelp = false;
            lefthandhelp = false;
            helps = false;
        }

        // Hint objects are kept only on the levels whose OnTriggerExit code destroys them;
        // elsewhere hint1 and hint2 stay null.
        if (gameplayGUIBtns.CurrLevelNo == 1 || gameplayGUIBtns.CurrLevelNo == 2)
        {
            hint1 = GameObject.Find("Hint1");
            hint2 = GameObject.Find("Hint2");
        }
        else if (gameplayGUIBtns.CurrLevelNo == 9 || gameplayGUIBtns.CurrLevelNo == 31)
        {
            hint2 = GameObject.Find("Hint2");
        }
        else if (gameplayGUIBtns.CurrLevelNo == 16)
        {
            hint1 = GameObject.Find("Hint1");
            hint2 = GameObject.Find("Hint2");
        }
        onropedown = false;
        audios = GetComponent<AudioSource>();
        Finish = false;
        // Two lives means a fresh attempt, so the diamond count is zeroed and saved before it is
        // read back further down.
        if (PlayerPrefs.GetInt("life") == 2)
        {
            diamondCount = 0;

            PlayerPrefs.SetInt("diamonds", diamondCount);
        }


        Levelcomplete = (AudioClip)Resources.Load("lvlComplete");
        audSrc = GetComponent<AudioSource>();

        LC_HighScore = 0;
        mGameScore = GameObject.Find("GameScore").GetComponent<UILabel>();
        HighScore_Label = GameObject.Find("HighScore").GetComponent<UILabel>();
        Prev_HighScore = GameObject.Find("Prev_Score").GetComponent<UILabel>();
        escape_timer = 0;
        isBat = false;
        isDeadPin = false;
        ontimefade = true;
        onetimefader2 = true;
        IsHighScored = false;

        playerScript = GameObject.Find("Capsule1").GetComponent<PlayerController>();
        playerScript.enabled = true;
        isgameover = false;
        finishA = false;
        ReportAchiButt = false;
        HighScoreYesButtPres = false;
        OneTimLevelCmpt = false;
        HighScorPanl = GameObject.Find("HighScorPanal_Texture");
        // The hand animator is bound only on levels 1, 2 and 16, while the four arrows are bound
        // whenever handhelp is set.
        if (handhelp)
        {
            if (gameplayGUIBtns.CurrLevelNo == 1 || gameplayGUIBtns.CurrLevelNo == 2 || gameplayGUIBtns.CurrLevelNo == 16)
                hand = GameObject.Find("Hand").GetComponent<Animator>();

            arrow1 = GameObject.Find("Arrow1").GetComponent<Animator>();
            arrow2 = GameObject.Find("Arrow2").GetComponent<Animator>();
            arrow3 = GameObject.Find("Arrow3").GetComponent<Animator>();
            arrow4 = GameObject.Find("Arrow4").GetComponent<Animator>();

        }
        if (lefthandhelp)
        {
            hand_l = GameObject.Find("Hand_l").GetComponent<Animator>();
            arrow1_l = GameObject.Find("Arrow1_l").GetComponent<Animator>();
            arrow2_l = GameObject.Find("Arrow2_l").GetComponent<Animator>();
            arrow3_l = GameObject.Find("Arrow3_l").GetComponent<Animator>();
            arrow4_l = GameObject.Find("Arrow4_l").GetComponent<Animator>();

        }

        ////////////

        levelno = gameplayGUIBtns.CurrLevelNo;
        // PlayerPrefs keys for this level, e.g. level 7 gives "star7", "star1_7", "star2_7",
        // "star3_7" and "HighscoreL7".
        totalStar = "star" + levelno.ToString();
        star_1 = "star1_" + levelno.ToString();
        star_2 = "star2_" + levelno.ToString();
        star_3 = "star3_" + levelno.ToString();
        High_Score = "HighscoreL" + levelno.ToString();
        // GetFloat gives 0 when no best time exists yet, which the completion check treats as no
        // previous best.
        Prev_hScore = PlayerPrefs.GetFloat(High_Score);


        life = true;
        star1 = star2 = star3 = 0;


        diamondCount = PlayerPrefs.GetInt("diamonds");

        ////////

        Tot_dimond = GameObject.Find("Tot_Diamond").GetComponent<UILabel>();
        Player = GameObject.Find("pit of death animations");

        Capsule = GameObject.Find("Capsule1");
        CameraObject = GameObject.Find("Main Camera");
        resetvalues1 = GameObject.Find("CheckPoint1").GetComponent<CheckPoint>();
        resetvalues2 = GameObject.Find("CheckPoint2").GetComponent<CheckPoint>();
        resetvalues3 = GameObject.Find("CheckPoint3").GetComponent<CheckPoint>();
        resetvalues4 = GameObject.Find("CheckPoint4").GetComponent<CheckPoint>();
        resetvalues = GameObject.Find("CheckPoint").GetComponent<CheckPoint>();
        Checkpoint1 = Player.transform;
        berryStar = GameObject.Find("Star2").GetComponent<Animator>();
        diamondStar = GameObject.Find("Star1").GetComponent<Animator>();
        deadStar = GameObject.Find("Star3").GetComponent<Animator>();
        bg = GameObject.Find("BG").GetComponent<Animator>();

        pause = GameObject.Find("BG_pause");
        if (helps)
        {
            swipediaA = GameObject.Find("SwipeDia").GetComponent<Animator>();
            ropeA = GameObject.Find("Rope").GetComponent<Animator>();
            // The second rope animator is bound only on levels 9 and 31.
            if (gameplayGUIBtns.CurrLevelNo == 9 || gameplayGUIBtns.CurrLevelNo == 31)
                ropeB = GameObject.Find("Rope1").GetComponent<Animator>();
        }
        // Zero lives restarts the level from scratch: checkpoint 1, two lives, no diamonds or
        // berries, then the scene with build index CurrLevelNo is loaded again.
        if (PlayerPrefs.GetInt("life") == 0)
        {
            PlayerPrefs.SetInt("checkpoint", 1);
            PlayerPrefs.SetInt("life", 2);
            PlayerPrefs.SetInt("diamonds", 0);
            PlayerPrefs.SetInt("berrys", 0);

            Application.LoadLevel(gameplayGUIBtns.CurrLevelNo);
        }
        else if (PlayerPrefs.GetInt("checkpoint") == 1)
        {
            // Checkpoint values 1 to 5 pick resetvalues, then resetvalues1 to resetvalues4; any
            // other value leaves the capsule where the scene placed it.
            Capsule.transform.eulerAngles = new Vector3(resetvalues.resetangle.x, resetvalues.resetangle.y, resetvalues.resetangle.z);
            Capsule.transform.position = new Vector3(resetvalues.resetpos.x, resetvalues.resetpos.y, resetvalues.resetpos.z);


        }
        else if (PlayerPrefs.GetInt("checkpoint") == 2)
        {
            Capsule.transform.eulerAngles = new Vector3(resetvalues1.resetangle.x, resetvalues1.resetangle.y, resetvalues1.resetangle.z);
            Capsule.transform.position = new Vector3(resetvalues1.resetpos.x, resetvalues1.resetpos.y, resetvalues1.resetpos.z);


        }
        else if (PlayerPrefs.GetInt("checkpoint") == 3)
        {
            Capsule.transform.eulerAngles = new Vector3(resetvalues2.resetangle.x, resetvalues2.resetangle.y, resetvalues2.resetangle.z);
            Capsule.transform.position = new Vector3(resetvalues2.resetpos.x, resetvalues2.resetpos.y, resetvalues2.resetpos.z);
        }
        else if (PlayerPrefs.GetInt("checkpoint") == 4)
        {
            Capsule.transform.eulerAngles = new Vector3(resetvalues3.resetangle.x, resetvalues3.resetangle.y, resetvalues3.resetangle.z);
            Capsule.transform.position = new Vector3(resetvalues3.resetpos.x, resetvalues3.resetpos.y, resetvalues3.resetpos.z);
        }
        else if (PlayerPrefs.GetInt("checkpoint") == 5)
        {
            Capsule.transform.eulerAngles = new Vector3(resetvalues4.resetangle.x, resetvalues4.resetangle.y, resetvalues4.resetangle.z);
            Capsule.transform.position = new Vector3(resetvalues4.resetpos.x, resetvalues4.resetpos.y, resetvalues4.resetpos.z);
        }
        stop_hs = false;
    }

    /// <summary>
    /// Works in this order each frame: test keys, rope drop, fall state while gravity is on, HUD
    /// and hearts, the completion branch, death handling after 0.8 seconds, the airborne timer, the
    /// completion animation, delayed hints and the leaderboard button flags. The trigger callbacks
    /// mostly change flags, and this method acts on them.
    /// </summary>
    void Update() {

        // Keyboard shortcuts: Delete sets this level's best time to 0, Home runs the star
        // achievement check for level 13, and End completes the level through LevelEndHack.
        if (Input.GetKey(KeyCode.Delete)) {
            PlayerPrefs.SetFloat(High_Score, 0);
        }

        if (Input.GetKey(KeyCode.Home))
        {
            gameplayGUIBtns.StarsForAchivmnts(13);
        }
        if (Input.GetKey(KeyCode.End))// -- currently implemented for level completing purpose
        {
            LevelEndHack();
        }

        // Dropping off a rope: rope exit clears onrope while onropedown stays set until a ground
        // trigger, so with RepeatButtons.t2 true and PlayerController.dntfall false the player
        // falls, and isBat makes that fall fatal at once.
        if (!onrope && RepeatButtons.t2 && onropedown && !PlayerController.dntfall)

        {
            Player.GetComponent<Animation>().Play("StoneMiss_Fall");
            pause.gameObject.GetComponent<Collider>().enabled = false;
            Player.GetComponent<Rigidbody>().useGravity = true;
            isBat = true;


        }
        // From level 30 on, tap control is switched off whenever the player is under gravity.
        if ((Player.GetComponent<Rigidbody>().useGravity) && gameplayGUIBtns.CurrLevelNo >= 30)
        {
            playerScript.enabled = false;
        }

        //Screenshots on dieing equeation for avoiding animation floating
        if (Player.GetComponent<Rigidbody>().useGravity)
        {
            // Measures this fall; it returns to 0 only through a landing in the recovery branch
            // below or through Start.
            escape_timer += Time.deltaTime;

            // Fire death while falling, once only: fall animation, pause disabled, fall sound if
            // lives remain, burn texture applied and this object's collider removed.
            if (Fire.isfire && !PlayerController.dntfall && !onceDie)
            {
                Player.GetComponent<Animation>().Play("StoneMiss_Fall");
                pause.gameObject.GetComponent<Collider>().enabled = false;
                if (!fallsoundOnetime)
                    if (PlayerPrefs.GetInt("life") != 0)
                    {
                        audSrc.GetComponent<AudioSource>().clip = FallSound;
                        audSrc.GetComponent<AudioSource>().Play();
                        fallsoundOnetime = true;
                    }
                BurnPlayer.GetComponent<Renderer>().material.mainTexture = Burn;
                Destroy(GetComponent<Collider>());
                onceDie = true;

            }
            // Other deaths: the fall turns fatal after 0.8 seconds, or at once for a snake, bat or
            // pin hit. hide_hud hides the HUD, and onceDie keeps this to one pass.
            if (!onceDie)
                if (escape_timer > 0.8f || Enemy.isSnake || isBat || isDeadPin)
                {

                    //For Player Fall Sound
                    if (!fallsoundOnetime)
                        if (PlayerPrefs.GetInt("life") != 0)
                        {
                            audSrc.GetComponent<AudioSource>().clip = FallSound;
                            audSrc.GetComponent<AudioSource>().Play();
                            fallsoundOnetime = true;
                        }
                    Destroy(GetComponent<Collider>()); // if collider not get removed on snake player will reset with two lifes many times
                    hide_hud = true;
                    onceDie = true;
                }

            // Recovery: within the first 0.8 seconds and with no lethal cause, reaching ground
            // turns gravity off and restores the player. Levels up to 30 recover on any ground,
            // above 30 only a rope landing counts, and level 30 meets both tests and takes the
            // first branch.
            if (escape_timer < 0.8f && !Enemy.isSnake && !isBat && !isDeadPin && !Fire.isfire)

            // below if loop is made for rope resettings 
                if (onStone)

                {
                    pause.gameObject.GetComponent<Collider>().enabled = true; // as soon as capsule lands on top of stone or ground then pause button gets working


                    if (gameplayGUIBtns.CurrLevelNo <= 30)
                    {
                        // Zeroing escape_timer, timer, guitimer and i puts every fall counter back
                        // to its start, so the next fall is timed afresh.
                        escape_timer = 0;
                        Enemy.FallOff = false; //If player is on rope then snake will not fall off
                        life = true;
                        playerScript.enabled = true;
                        i = 0;
                        timer = 0;
                        guitimer = 0;
                        Player.GetComponent<Rigidbody>().isKinematic = true;
                        Player.GetComponent<Rigidbody>().useGravity = false;
                        if (onrope && gameplayGUIBtns.CurrLevelNo <= 30)
                        {
                            Player.GetComponent<Animation>().Play("Rope_idel");
                            PlayerController.onropeescape = true;
                        }
                        else
                            Player.GetComponent<Animation>().Play("Idel");
                    }
                    else if (onrope && gameplayGUIBtns.CurrLevelNo >= 30)
                    {
                        escape_timer = 0;
                        Enemy.FallOff = false;
                        life = true;
                        playerScript.enabled = true;
                        i = 0;
                        timer = 0;
                        guitimer = 0;
                        Player.GetComponent<Rigidbody>().isKinematic = true;
                        Player.GetComponent<Rigidbody>().useGravity = false;
                        PlayerController.onropeescape = true;
                        Player.GetComponent<Animation>().Play("Idel");

                    }
                }
            // After 2.3 seconds of falling, this object's AudioSource is silenced.
            if (escape_timer > 2.3f)
            {
                audios.volume = 0;
            }
        }//Screenshots on dieing equeation for avoiding animation floating




        // An active fire disables tap control whether or not the player is falling.
        if (Fire.isfire)
        {
            playerScript.enabled = false;
        }

        //public static variable
        IsAnimChange = onStoneIdeal = onStone;
        // Together with the line above, copies this frame's ground and finish state into statics
        // for other scripts.
        isFinish = Finish;

        // show diamonds scored
        DiamondsLbl_Hud.text = diamondCount.ToString();
        Tot_dimond.text = string.Empty + totalDiamondToSave;
        // Hearts follow the life pref: 1 removes BG_heart2, and 0 removes BG_heart1 and BG_heart2.
        if (PlayerPrefs.GetInt("life") == 1)
            Destroy(GameObject.Find("BG_heart2"));

        if (PlayerPrefs.GetInt("life") == 0)
        {
            Destroy(GameObject.Find("BG_heart1"));
            Destroy(GameObject.Find("BG_heart2"));
        }

        // G moves the capsule to the fixed point (-0.2, 285, 0.3).
        if (Input.GetKeyDown(KeyCode.G))
        {
            Capsule.gameObject.transform.position = new Vector3(-0.2f, 285.0f, 0.3f);
        }

        //level complete
        if (Finish)
        {
            // The completion branch runs on every frame while Finish is set; scores and labels are
            // recomputed each time, and the one-time parts are guarded by stop_hs and
            // starobtinOnetine. Example: timerScore 12.3456 shows "12.35  Sec" and gives a
            // leaderboard value of 12346.
            gameplayGUIBtns.checkpoint_clicked = false;

            /*Calculate Score (Calculated In Terms of /1000 ) to 3 decimals seconds  */
            scoreObtained = Mathf.Round(timerScore * 1000f);

            //Level complete Highscore
            LC_HighScore = timerScore;

            //Lead Board Score
            LeadrBord_Scor = scoreObtained;//score which i pass to lead board

            //Level Complete label time update
            mGameScore.text = LC_HighScore.ToString("F2") + "  Sec";
            //Level complete High Score label update
            HighScore = scoreObtained;
            HighScore_Label.text = LC_HighScore.ToString("F2")+"  Sec";


            // The previous best is the value read in Start, so it stays visible after a new best
            // is saved.
            Prev_HighScore.text = Prev_hScore.ToString("F2") + " Sec";

            //Hide Hud
            hide_hud = true;
           
            // A new best is any time below the one read in Start, or any time while the stored
            // best is 0. After 3 seconds of hs_timer it saves the time, fades in the blur and
            // shows the panel, once. Example: stored 15.20 and this run 12.34, so 12.34 is written
            // after 3 seconds.
            if (LC_HighScore < Prev_hScore || PlayerPrefs.GetFloat(High_Score) == 0)
            {
                if (!stop_hs && hs_timer > 3)
                {
                    IsHighScored = true;
                    PlayerPrefs.SetFloat(High_Score, LC_HighScore);

                    TweenAlpha.Begin(gameplayGUIBtns.Highscore_Blur, 0.5f, 1);

                    //Showing Leadborad Panel for submission of Highscore
                    HighScorePanel_Show();
                    stop_hs = true;
                }
                else
                {
                    hs_timer += Time.deltaTime;
                }
            }

            // Star scoring waits for more than 1.5 seconds of guitimer and then runs once.
            guitimer += Time.deltaTime;

            finishA = Finish;
            //Deactivate if any tap tut window remains
            if (leftTap.activeInHierarchy)
            {
                // Both tap tutorials are hidden if the left one is still active when the level
                // ends.
                rightTap.SetActive(false);
                leftTap.SetActive(false);
            }

            if (guitimer > 1.5f && !starobtinOnetine)
            {
                //GA Analytics Level Complete
                GameAnalytics.NewProgressionEvent(GA_Progression.GAProgressionStatus.GAProgressionStatusComplete, gameplayGUIBtns.CurrLevelNo.ToString());
                bg.SetBool("enter", true);

                TweenAlpha.Begin(gameplayGUIBtns.Blur, 0.5f, 1);

                // Pause and tilt control are switched off for the completion screen.
                pause.gameObject.GetComponent<Collider>().enabled = false;
                gameplayGUIBtns.instance.acclo_enabled.enabled = false;
                //Star2SEtting the variable btw is Achiv5

                if (((int)BigTimer.m_tot_MilliSeconds) <= ((int)TimeElapsed4Star))
                {
                    // Time star: the truncated timer must not exceed the truncated
                    // TimeElapsed4Star, e.g. 41.9 against 42 passes as 41 ≤ 42, while 43.0 fails.
                    berryStar.SetBool("enter", true);
                    star2 = 1;
                    PlayerPrefs.SetInt(star_2, 1);
                }
                else
                {
                    berryStar.SetBool("enter", false);
                }

                //Diamond Star On Complete
                if (diamondCount >= maxDiamond)

                {
                    // Diamond star: diamondCount at least maxDiamond; the earned star is saved to
                    // its per-level key.
                    star1 = 1;
                    diamondStar.SetBool("enter", true);
                    PlayerPrefs.SetInt(star_1, 1);

                }
                else

                    diamondStar.SetBool("enter", false);

                //Dead Star On Complete

                if (PlayerPrefs.GetInt("life") == 2)

                {
                    // No-death star: the life pref still holds 2, so no life was lost in this
                    // attempt.
                    star3 = 1;
                    deadStar.SetBool("enter", true);
                    PlayerPrefs.SetInt(star_3, 1);
                }
                else
                {
                    deadStar.SetBool("enter", false);
                }
                // Saved star keys are only ever set to 1 here, so their sum is the best of each
                // star over all runs. The level total is raised only when that sum is higher, e.g.
                // an old total of 1 plus a new time star gives 2 and sets UpdateStarCount and
                // setNotification; a run with fewer stars leaves it.
                if ((PlayerPrefs.GetInt(star_1) + PlayerPrefs.GetInt(star_2) + PlayerPrefs.GetInt(star_3)) > PlayerPrefs.GetInt(totalStar))
                {
                    PlayerPrefs.SetInt(totalStar, (PlayerPrefs.GetInt(star_1) + PlayerPrefs.GetInt(star_2) + PlayerPrefs.GetInt(star_3)));
                    CollectStars.UpdateStarCount = true;



                    //save Level compeltion for sending data for
                    setNotification = true;


                }

                /* Encryption method
                * */
                if (!cloudsave_ontim)
                {

                    // The star string and its pref are rebuilt before the cloud save is requested,
                    // and cloudsave_ontim keeps this to once.
                    StarCountEncrypt();
                    print("av");
                    SavDataToDb();
                    cloudsave_ontim = true;
                }

                // Achievment for Level 15
                if (gameplayGUIBtns.CurrLevelNo == 15 && Finish)
                {
                    // Finishing level 15, 30 or 45 sets Achiv_6, Achiv_11 or Achiv_19 once and
                    // asks AchievementManager to process all achievements.
                    if (PlayerPrefs.GetInt("Achiv_6") == 0)
                    {
                        PlayerPrefs.SetInt("Achiv_6", 1);
                        AchievementManager.Instance.AllAchivCall();
                    }
                }
                if (gameplayGUIBtns.CurrLevelNo == 30 && Finish)
                {
                    if (PlayerPrefs.GetInt("Achiv_11") == 0)
                    {
                        PlayerPrefs.SetInt("Achiv_11", 1);
                        AchievementManager.Instance.AllAchivCall();
                    }
                }
                if (gameplayGUIBtns.CurrLevelNo == 45 && Finish)
                {
                    if (PlayerPrefs.GetInt("Achiv_19") == 0)
                    {
                        PlayerPrefs.SetInt("Achiv_19", 1);
                        AchievementManager.Instance.AllAchivCall();

                    }
                }

                // Star achievement checks run for these nine levels, each passing its own number.
                if (gameplayGUIBtns.CurrLevelNo == 13 || gameplayGUIBtns.CurrLevelNo == 15 || gameplayGUIBtns.CurrLevelNo == 24 || gameplayGUIBtns.CurrLevelNo == 27 || gameplayGUIBtns.CurrLevelNo == 30 || gameplayGUIBtns.CurrLevelNo == 35 || gameplayGUIBtns.CurrLevelNo == 39 || gameplayGUIBtns.CurrLevelNo == 42 || gameplayGUIBtns.CurrLevelNo == 45)
                {
                    gameplayGUIBtns.StarsForAchivmnts(gameplayGUIBtns.CurrLevelNo);
                }

                // World star checks get the first level of the world: 1 for levels 1–15, 16 for
                // 16–30 and 31 for 31–45; other levels skip this.
                if (gameplayGUIBtns.CurrLevelNo >= 1 && gameplayGUIBtns.CurrLevelNo <= 15)
                {
                    gameplayGUIBtns.StarsForAchivmntsForWorlds(1);
                }

                else if (gameplayGUIBtns.CurrLevelNo >= 16 && gameplayGUIBtns.CurrLevelNo <= 30)
                {
                    gameplayGUIBtns.StarsForAchivmntsForWorlds(16);
                }
                else if (gameplayGUIBtns.CurrLevelNo >= 31 && gameplayGUIBtns.CurrLevelNo <= 45)
                {
                    gameplayGUIBtns.StarsForAchivmntsForWorlds(31);
                }



                starobtinOnetine = true;
            }
        }

        // Death handling, reached once a fall has lasted more than 0.8 seconds.
        if (escape_timer > 0.8f)
        {
            deathCamTimer += Time.deltaTime;
            gameplayGUIBtns.pase.gameObject.GetComponent<Collider>().enabled = false;
            // Actual lifes are to be reduced here

            if (PlayerPrefs.GetInt("life") > 0 && ontimefade)
            {
                // One life is taken per death because ontimefade is cleared afterwards, and the
                // diamond total is saved at the same moment, e.g. 2 lives become 1.
                PlayLife = PlayerPrefs.GetInt("life");
                PlayLife--;
                PlayerPrefs.SetInt("life", PlayLife);
                PlayerPrefs.SetInt("Total_Diamond", totalDiamondToSave);

                // On level 45, dying while Trigger_Achv17 is 1 unlocks Achiv_17 once.
                if (gameplayGUIBtns.CurrLevelNo == 45)
                {
                    if (PlayerPrefs.GetInt("Achiv_17") == 0)
                    {
                        if (PlayerPrefs.GetInt("Trigger_Achv17") == 1)
                        {
                            print("detect");
                            PlayerPrefs.SetInt("Achiv_17", 1);
                            AchievementManager.Instance.AllAchivCall();
                        }
                    }
                }



                ontimefade = false;
            }



            // Out of lives: the game-over screen and fail analytics fire once, and Trigger_Achv17
            // is cleared.
            if (PlayerPrefs.GetInt("life") == 0)
            {
                isgameover = true;
                if (!GameOver_OneTime)
                {
                    gameplayGUIBtns.GameOver();
                    GameAnalytics.NewProgressionEvent(GA_Progression.GAProgressionStatus.GAProgressionStatusFail, gameplayGUIBtns.CurrLevelNo.ToString());
                    GameOver_OneTime = true;
                }
                PlayerPrefs.SetInt("Trigger_Achv17", 0);
            }

            else
            {
                // Lives remain: once deathCamTimer passes 1 second the HUD comes back and a black
                // fade is started, once, through InitiateShader.Fade with the current scene name
                // and "Level_" plus the level number.
                if (onetimefader2)
                {
                    if (deathCamTimer > 1f)
                    {
                        hide_hud = false;
                        InitiateShader.Fade(Application.loadedLevelName, Color.black, 0.5f, "Level_" + gameplayGUIBtns.CurrLevelNo);

                        onetimefader2 = false;
                    }
                }
            }
        }
        // Airborne check for levels up to 30: after 0.3 seconds off the ground and off any rocket
        // the fall begins and is repeated every frame. Above 30 the same check also waits for
        // PlayerController.dntfall to be false.
        if (!onStone && !Collect_coll.OnRocket && gameplayGUIBtns.CurrLevelNo <= 30)
        {
            timer += Time.deltaTime;
            if (timer >= 0.3f)
            {
                guitimer += Time.deltaTime;
                // First frame of the fall only: play the fall animation unless
                // PlayerController.player already has gravity, remove the shadow and set
                // Enemy.FallOff.
                if (i == 0)
                {
                    if (!PlayerController.player.GetComponent<Rigidbody>().useGravity)
                    {
                        Player.GetComponent<Animation>().Play("StoneMiss_Fall");
                        pause.gameObject.GetComponent<Collider>().enabled = false;
                    }
                    Destroy(GameObject.Find("Capsule1/Shadow_Plane"));
                    Enemy.FallOff = true;
                    ++i;
                }

                // Gravity stays on every frame after that, and life is cleared so Bee triggers do
                // nothing.
                Player.GetComponent<Rigidbody>().useGravity = true;
                Player.GetComponent<Rigidbody>().isKinematic = false;
                life = false;

            }
        }
        if (!onStone && !Collect_coll.OnRocket && gameplayGUIBtns.CurrLevelNo > 30)
        {
            timer += Time.deltaTime;
            if (timer >= 0.3f && !PlayerController.dntfall)
            {
                guitimer += Time.deltaTime;
                if (i == 0)
                {
                    if (!PlayerController.player.GetComponent<Rigidbody>().useGravity)
                    {
                        Player.GetComponent<Animation>().Play("StoneMiss_Fall");
                        pause.gameObject.GetComponent<Collider>().enabled = false;
                    }
                    Destroy(GameObject.Find("Capsule1/Shadow_Plane"));
                    Enemy.FallOff = true;
                    ++i;
                }

                Player.GetComponent<Rigidbody>().useGravity = true;
                Player.GetComponent<Rigidbody>().isKinematic = false;
                life = false;

            }
        }
        // The completion animation waits 0.3 seconds and is skipped once Enemy.FallOff is set, as
        // a fall or hit does. It plays LevelComplete and the completion sound, removes the
        // background music object, stops this object's audio and sets FallOff itself.
        if (Finish && !Enemy.FallOff)
        {
            FinalTimer += Time.deltaTime;

            if (FinalTimer > 0.3f && !LevelEndOnece)
            {
                Player.GetComponent<Animation>().Play("LevelComplete");
                audSrc.PlayOneShot(Levelcomplete);
                FinalTimer = 0;
                Destroy(GameObject.Find("BGSound_Object"));
                if (GetComponent<AudioSource>().isPlaying)
                    GetComponent<AudioSource>().Stop();
                Enemy.FallOff = true;
                LevelEndOnece = true;
            }
        }

        // Delayed hint: with startHelp set, the arrows and hand appear after 3 seconds.
        if (startHelp)
        {
            timerHelp += Time.deltaTime;
            if (timerHelp > 3)
            {
                arrow1.SetBool("enter", true);
                arrow2.SetBool("enter", true);
                arrow3.SetBool("enter", true);
                arrow4.SetBool("enter", true);
                hand.SetBool("enter", true);
            }
        }
        //Google Play Service Integrarion

        //if the tue the highscore is submitted after verification 
        if (gameplayGUIBtns.Submt_Lbord)
        {
            // Leaderboard buttons: gameplayGUIBtns raises Submt_Lbord or No_Lbord, and this method
            // acts on the flag and clears it, so each press is handled once.
            IsHighScored = false;

            // The current level's leaderboard is chosen before the score is submitted.
            DeathPitPlayServiceNew.Instances.AssignLBForCurrLevel();
            SubmitScoreToLB();
            print("Score Gained__" + (int) PlayerPrefs.GetFloat(High_Score));
            gameplayGUIBtns.Submt_Lbord = false;
        }
        //if the user clicks on no button ud cancel the blur
        if (gameplayGUIBtns.No_Lbord)
        {
            // No hides the panel and fades the blur out.
            IsHighScored = false;
            HighScorePanel_Hide();
            TweenAlpha.Begin(gameplayGUIBtns.Highscore_Blur, 0.5f, 0);
            gameplayGUIBtns.No_Lbord = false;// escape for button state
        }
    }

    /// <summary>
    /// Static pass-through to CloudSaveNew.Instance.DirectSaveToCloud, called after
    /// StarCountEncrypt on completion.
    /// </summary>
    public static void SavDataToDb()
    {
        CloudSaveNew.Instance.DirectSaveToCloud();

    }

    /// <summary>
    /// Called each physics step the trigger overlaps. Inside a BatHole while batman.inst_bat is set
    /// and PlayerController.dntfall is false, the player is knocked down; on the first step only,
    /// the collider is disabled, Hit_Fall plays, gravity starts and isBat makes the fall fatal.
    /// </summary>
    void OnTriggerStay(Collider collision)
    {
        // if on bat_fly and if collides with rope then gameplay should stop and charactert should fall
        if (collision.gameObject.GetComponent<Collider>().tag == "BatHole" && batman.inst_bat && !PlayerController.dntfall) // to bypass assertion failure middle of bat fly
        {
            onStone = false;
            life = false;
            guitimer += Time.deltaTime;
            if (i == 0)
            {
                GetComponent<Collider>().enabled = false;
                Enemy.FallOff = true;
                Player.GetComponent<Animation>().Play("Hit_Fall");
                Player.GetComponent<Rigidbody>().useGravity = true;
                Player.GetComponent<Rigidbody>().isKinematic = false;
                GetComponent<Collider>().enabled = false;
                isBat = true;
                playerScript.enabled = false; //To turn off player tap jump
                Destroy(GameObject.Find("Capsule1/Shadow_Plane"));
                ++i;
            }

        }
    }

    /// <summary>
    /// ArrowTranslate's hit sends this: the same blood as a "DeadPin" hit.
    /// </summary>
    void InstBloodParticle()
    {
        Instantiate(BloodPar, BloodPos.position, Quaternion.identity);
    }

    /// <summary>
    /// Completes the level the same way as the LevelEnd trigger, except that Total_Diamond is not
    /// saved here.
    /// </summary>
    public void LevelEndHack()
    {
        timerScore = BigTimer.m_tot_MilliSeconds;
        // totalLevelPlayed only grows; it bounds the level loop in StarCountEncrypt, so higher
        // levels are left out of the cloud star string.
        if (levelno > PlayerPrefs.GetInt("totalLevelPlayed"))
        {
            PlayerPrefs.SetInt("totalLevelPlayed", levelno); //total levesl played
            TotLvlsPlayed = levelno;
            Debug.Log("totallevelplayed" + PlayerPrefs.GetInt("totalLevelPlayed"));
            Destroy(GameObject.Find("BGSound_Object"));
        }
        OneTimLevelCmpt = true;
        onStone = true;
        Finish = true;
    }

    /// <summary>
    /// Each tag test is independent, so one contact can match more than one block; the ground, fire
    /// and rope tags form an else-if chain. Deadly contacts set flags and gravity here, and Update
    /// then runs the death timing.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
        // Fireball: burn texture and fire effect, tap control off, Hit_Fall once, isDeadPin so no
        // landing can save the player, then gravity on and the collider removed.
        if (collision.GetComponent<Collider>().tag == ("Fireball"))
        {
            BurnPlayer.GetComponent<Renderer>().material.mainTexture = Burn;
            Burnfire.SetActive(true);
            playerScript.enabled = false; //To turn off player tap jump 
            Enemy.FallOff = true;
            if (i == 0)
            {
                Player.GetComponent<Animation>().Play("Hit_Fall");
                ++i;
            }
            isDeadPin = true;
            Destroy(gameObject.GetComponent<Collider>());
            Player.GetComponent<Rigidbody>().useGravity = true;
            Player.GetComponent<Rigidbody>().isKinematic = false;
            life = false;
            onStone = false;
            gameObject.GetComponent<Collider>().enabled = false;

        }
        if (collision.GetComponent<Collider>().tag == ("Knife"))
        {
            knifeparticle.SetActive(true);
        }

        #region hints

        // Right-hand hint: arrows and hand shown at once, or after 3 seconds when delayhelp is
        // set; tilt control stays off until a Hintexit trigger.
        if (collision.GetComponent<Collider>().tag == ("Hint1"))
        {
            if (delayhelp)
                startHelp = true;
            else
            {
                arrow1.SetBool("enter", true);
                arrow2.SetBool("enter", true);
                arrow3.SetBool("enter", true);
                arrow4.SetBool("enter", true);
                hand.SetBool("enter", true);
            }
            gameplayGUIBtns.instance.acclo_enabled.enabled = false;
        }

        if (collision.GetComponent<Collider>().tag == ("Hintexit"))
        {
            startHelp = false;
            arrow1.SetBool("enter", false);
            arrow2.SetBool("enter", false);
            arrow3.SetBool("enter", false);
            arrow4.SetBool("enter", false);
            hand.SetBool("enter", false);
            gameplayGUIBtns.instance.acclo_enabled.enabled = true;
        }
        // Left-hand hint; a Hintlexit trigger hides it again and restores tilt control.
        if (collision.GetComponent<Collider>().tag == ("Hintl"))
        {

            arrow1_l.SetBool("enter", true);
            arrow2_l.SetBool("enter", true);
            arrow3_l.SetBool("enter", true);
            arrow4_l.SetBool("enter", true);
            hand_l.SetBool("enter", true);
            gameplayGUIBtns.instance.acclo_enabled.enabled = false;

        }

        if (collision.GetComponent<Collider>().tag == ("Hintlexit"))
        {
            arrow1_l.SetBool("enter", false);
            arrow2_l.SetBool("enter", false);
            arrow3_l.SetBool("enter", false);
            arrow4_l.SetBool("enter", false);
            hand_l.SetBool("enter", false);
            gameplayGUIBtns.instance.acclo_enabled.enabled = true;
        }

        // Rope hint shows the rope animators and both arrow sets; all of them are hidden again
        // when this trigger is left.
        if (collision.GetComponent<Collider>().tag == ("Hint2"))
        {
            ropeA.SetBool("enter", true);
            arrow1.SetBool("enter", true);
            arrow2.SetBool("enter", true);
            arrow3.SetBool("enter", true);
            arrow4.SetBool("enter", true);
            arrow1_l.SetBool("enter", true);
            arrow2_l.SetBool("enter", true);
            arrow3_l.SetBool("enter", true);
            arrow4_l.SetBool("enter", true);
            ropeB.SetBool("enter1", true);
            gameplayGUIBtns.instance.acclo_enabled.enabled = false;
            GetComponent<AudioSource>().PlayOneShot(PopUpHelp);

        }
        if (collision.GetComponent<Collider>().tag == ("Hint5"))
        {
            ropeA.SetBool("enter1", true);
            gameplayGUIBtns.instance.acclo_enabled.enabled = false;

            GetComponent<AudioSource>().PlayOneShot(PopUpHelp);

        }
        if (collision.GetComponent<Collider>().tag == ("Hint3"))
        {

            GetComponent<AudioSource>().PlayOneShot(PopUpHelp);

        }

        // The swipe hint destroys its own trigger, so it pops up only once.
        if (collision.GetComponent<Collider>().tag == ("Hint4"))
        {

            swipediaA.SetBool("enter", true);
            GetComponent<AudioSource>().PlayOneShot(PopUpHelp);
            Destroy(collision.gameObject);

        }

        #endregion

        // Landing on ground stops the air timer and clears both rope flags.
        if (collision.gameObject.GetComponent<Collider>().tag == "Stone" || collision.gameObject.GetComponent<Collider>().tag == "Hole" || collision.gameObject.GetComponent<Collider>().tag == "SnakeHole" || collision.gameObject.GetComponent<Collider>().tag == "BatHole")
        {
            onStone = true;
            onropedown = false;
            onrope = false;
            timer = 0;
        }
        else if (collision.GetComponent<Collider>().gameObject.tag == "Fire" && collision.GetComponent<Collider>().tag != "leftknife")
        {
            playerScript.enabled = false; //To turn off player tap jump
        }

        else if (collision.gameObject.GetComponent<Collider>().tag == "Rop")
        {
            // A rope counts as ground too, and the rope flags tell PlayerController the player is
            // on it and block cross jumps until it is left.
            onStone = true;
            timer = 0;
            onrope = true;
            onropedown = true;
            PlayerController.onRopeMove = true;
            PlayerController.OnRopEnd = false;
            PlayerController.lockCrossJump = true;

        }
        else if (collision.gameObject.GetComponent<Collider>().tag == "RopEnd")
        {
            PlayerController.OnRopEnd = true;
        }

        // Bee hit, only while life is true: takes the player off the rope, plays Hit_Fall once,
        // starts gravity and disables the collider.
        if (collision.GetComponent<Collider>().gameObject.tag == "Bee" && life)
        {
            playerScript.enabled = false; //To turn off player tap jump
            guitimer += Time.deltaTime;
            PlayerController.onRope = false;
            PlayerController.onRopeMove = false;
            if (i == 0)
            {
                Player.GetComponent<Animation>().Play("Hit_Fall");
                ++i;
            }
            Enemy.FallOff = true;
            Player.GetComponent<Rigidbody>().useGravity = true;
            Player.GetComponent<Rigidbody>().isKinematic = false;
            GetComponent<Collider>().enabled = false;
            life = false;
            onStone = false;


        }
        // End of level: save the diamond total, record the time, raise totalLevelPlayed if this
        // level is new and set Finish for Update's completion branch.
        if (collision.gameObject.GetComponent<Collider>().tag == "LevelEnd")
        {

            PlayerPrefs.SetInt("Total_Diamond", totalDiamondToSave);

            timerScore = BigTimer.m_tot_MilliSeconds;
            if (levelno > PlayerPrefs.GetInt("totalLevelPlayed"))
            {
                PlayerPrefs.SetInt("totalLevelPlayed", levelno); //total levesl played
                TotLvlsPlayed = levelno;
                Debug.Log("totallevelplayed" + PlayerPrefs.GetInt("totalLevelPlayed"));
                Destroy(GameObject.Find("BGSound_Object"));
            }
            OneTimLevelCmpt = true;
            onStone = true;
            Finish = true;
        }
        // Each diamond contact adds one to the attempt, run and lifetime totals; DiamondScore is
        // 100 per diamond, e.g. 3 diamonds give 300.
        if (collision.GetComponent<Collider>().tag == "diamond")
        {
            tempCount++;
            diamondCount++;
            totalDiamondToSave++;
            DiamondScore = diamondCount * 100;
        }
        // Pin hit: the same as a fireball without the burn, plus a blood particle at BloodPos.
        if (collision.gameObject.GetComponent<Collider>().tag == "DeadPin")
        {
            //Animate player bleeding here
            playerScript.enabled = false; //To turn off player tap jump
            Enemy.FallOff = true;
            if (i == 0)
            {
                Player.GetComponent<Animation>().Play("Hit_Fall");
                ++i;
            }
            isDeadPin = true;
            Destroy(gameObject.GetComponent<Collider>());
            Player.GetComponent<Rigidbody>().useGravity = true;
            Player.GetComponent<Rigidbody>().isKinematic = false;
            life = false;
            onStone = false;
            Instantiate(BloodPar, BloodPos.position, Quaternion.identity);
            gameObject.GetComponent<Collider>().enabled = false;


        }
    }
    /// <summary>
    /// Tutorial objects are destroyed when the player leaves their triggers, only on the levels
    /// where Start found them.
    /// </summary>
    void OnTriggerExit(Collider collision)
    {
        if (gameplayGUIBtns.CurrLevelNo == 1 || gameplayGUIBtns.CurrLevelNo == 2)
        {
            if (collision.gameObject.GetComponent<Collider>().tag == "Hint1")
            {

                Destroy(hint1.gameObject);


            }
            if (collision.gameObject.GetComponent<Collider>().tag == "Hintl")
            {

                Destroy(hint2.gameObject);


            }

        }
        if (gameplayGUIBtns.CurrLevelNo == 9 || gameplayGUIBtns.CurrLevelNo == 31)
        {
            if (collision.gameObject.GetComponent<Collider>().tag == "Hint2")
            {


                Destroy(hint2.gameObject);


            }
        }
        if (gameplayGUIBtns.CurrLevelNo == 16)
        {
            if (collision.gameObject.GetComponent<Collider>().tag == "Hint1")
            {

                Destroy(hint1.gameObject);
            }
            if (collision.gameObject.GetComponent<Collider>().tag == "Hintl")
            {
                Destroy(hint2.gameObject);
            }
        }
        // Leaving the rope end resets PlayerController's rope timer.
        if (collision.gameObject.GetComponent<Collider>().gameObject.tag == "RopEnd")
        {
            PlayerController.ropetimer = 0f;
            PlayerController.OnRopEnd = false;
        }
        // Leaving the rope hint shrinks the "L_R_pop" object to zero scale over 0.1 seconds, hides
        // every arrow and gives tilt control back.
        if (collision.gameObject.GetComponent<Collider>().tag == "Hint2")
        {
            ropeA.SetBool("enter", false);
            #region lefthandTut
            TweenScale.Begin(GameObject.Find("L_R_pop"), 0.1f, new Vector3(0, 0, 0));
            ropeB.SetBool("enter1", false);
            gameplayGUIBtns.instance.acclo_enabled.enabled = true;
            arrow1.SetBool("enter", false);
            arrow2.SetBool("enter", false);
            arrow3.SetBool("enter", false);
            arrow4.SetBool("enter", false);
            arrow1_l.SetBool("enter", false);
            arrow2_l.SetBool("enter", false);
            arrow3_l.SetBool("enter", false);
            arrow4_l.SetBool("enter", false);
            #endregion
        }
        // Leaving ground clears onStone, and the airborne timer in Update starts counting.
        if (collision.GetComponent<Collider>().tag == "Stone" || collision.GetComponent<Collider>().tag == "Hole")
        {
            onStone = false;
        }
        if (collision.GetComponent<Collider>().tag == "SnakeHole")
        {
            onStone = false;
        }
        if (collision.gameObject.GetComponent<Collider>().tag == "BatHole")
        {
            onStone = false;
            timer = 0;
        }
        // Leaving a rope clears onrope but leaves onropedown set, which the rope-fall check in
        // Update needs.
        if (collision.gameObject.GetComponent<Collider>().tag == "Rop")
        {

            onStone = false;
            onrope = false;
            PlayerController.onRopeMove = false;
            PlayerController.ropetimer = 0;
            PlayerController.lockCrossJump = false;

        }
        if (collision.gameObject.GetComponent<Collider>().tag == "Bee")
        {
            onStone = false;
        }
    }
    //Google Play Service Methods
    public void SubmitScoreToLB()
    {
        // When Google Play is not connected, the request is recorded in HighScoreYesButtPres and a
        // connection is started; when it is, the score is submitted at once through
        // DeathPitPlayServiceNew.
        if (GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED)
        {
            HighScoreYesButtPres = true;
            GooglePlayConnection.instance.connect();
        }
        else
        {
            Debug.Log("AlreadyConnectd_Submitng");
            DeathPitPlayServiceNew.Instances.submitScore();
        }
    }
    //Highscore panel show and hide methods
    void HighScorePanel_Hide()
    {

        // Finds the panel again and springs it to x 1200 with SpringPanel at strength 8.
        HighScorPanl = GameObject.Find("HighScorPanal_Texture");
        SpringPanel.Begin(HighScorPanl, new Vector3(1200f, 0, 0), 8);
    }

    /// <summary>
    /// Static so it needs no instance. With IsHighScored true the panel springs into view,
    /// otherwise the scene at build index CurrLevelNo + 1 is loaded. Update sets IsHighScored just
    /// before calling it, so that call always moves the panel in.
    /// </summary>
    public static void HighScorePanel_Show()
    {
        if (IsHighScored)
        {
            SpringPanel.Begin(HighScorPanl, new Vector3(15.52f, -24.34f, 0), 8);
        }
        else
        {
            Application.LoadLevel(gameplayGUIBtns.CurrLevelNo + 1); // avoitd alert but gota load when clicked continue
        }
    }


    //Function to encrypt level completion
    public void StarCountEncrypt()
    {
        // For each level from 1 to totalLevelPlayed the three star keys are read in order into a
        // string and passed to Pattrn, e.g. level 4 with only stars 1 and 3 gives "101" and Pattrn
        // appends "6&". A missing key reads as 0, so a level with no stars gives "000" and "0&".
        string str = string.Empty;
        print(LevlStarCount);


        for (int i = 1; i <= PlayerPrefs.GetInt("totalLevelPlayed"); i++)
        {

            for (int j = 1; j <= 3; j++)
            {

                str += PlayerPrefs.GetInt("star" + j + "_" + i);

                if (j == 3)
                {
                    Pattrn(str);
                    str = string.Empty;
                }
            }
        }
    }
    /// <summary>
    /// Looks the pattern up among the eight rows and appends its digit plus "&amp;" to
    /// Cloud_StarsStr, saving the whole string to "Cloud_StarsForLvls" after each append. A string
    /// that matches no row adds nothing.
    /// </summary>
    private void Pattrn(string InputPatrn)
    {

        for (int i = 0; i < 8; i++)
        {

            if (InputPatrn == EncryptPattern[i, 0])
            {
                Cloud_StarsStr += EncryptPattern[i, 1] + "&";
                print("Cloud_StarsStr__" + Cloud_StarsStr);
                PlayerPrefs.SetString("Cloud_StarsForLvls", Cloud_StarsStr);
                break;
            }

        }
    }
    void OnGUI()
    {
    }
}
