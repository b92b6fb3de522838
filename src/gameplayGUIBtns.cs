#region

using System;
using System.Collections;
using ChartboostSDK;
using UnityEngine;

#endregion

public class gameplayGUIBtns : MonoBehaviour
{
    public static gameplayGUIBtns instance;
    public bool IsFbShareMsgButPress;

	public bool WatchVideo_forlife;

	public static GameObject gameover;
    public static GameObject GameOver_RetryBtn, GameOver_LevelBtn, GameOver_YesBtn, GameOver_NoBtn;
    public Animator pause_play;
    public Animator pause_restart;
    public Animator pause_home;
    public Animator ropeA;
    public static bool Adsonetim = true;
    int pauseState;
    public UISprite pause_game, hamdanim;
    public GameObject StarCal;
    public GameObject helphand, helphand9;
    public GameObject DetailObject, Home_LCU, Next_LCU, Retry_LCU, pauseA;
    public GameObject HsLbShare, HsFbShare, HsCloseBtn, video4lifecollider, VideoandbuybtnCollder;
    public string Star1, Star2, Star3;
    public static GameObject pase;
    public bool Detailpg_Popup, onetime;
    public static bool Switch_Home, detlaftr_gmStrt, Switch_Level;
    public static bool switchtoworld_StorySkip, first_adds;
    public static bool Submt_Lbord, No_Lbord, Dimnd_Vidoads, Next15, Next30, Vidoad_stopBg, No_Ads;
    public static int switchtoworld;
    public float Detail_Timer, swipenbl_Timr, Nexttimer, FB_Timer;
    public UIPanel Help_Pause;
    public static GameObject Blur, Highscore_Blur, Video4life_Btn, spendDiamondButton;
    public static float Ads_timer, MultiBtn_Timer;


    /// Button Click Sounds.
    public AudioSource nedClose, noebuy, noeWv, startButton, pausegame, pausehome, pauseretry,
        pauseresume, lchome, lcnext, lcretry, lchyes, lchno, goyes, gono, gameover_yes, gameover_no;
    public AudioSource wvbtn, hslbshare, hsfbshare, hsclose, savepoppu;
    public AudioClip ButtonSound;
    public static int CurrLevelNo;
    public static bool gameoverOnetime;
    public static bool lbshow;
    public static bool checkpoint_clicked;
    public static bool Lvl_Selections;
    public static bool Checkpoint_Activated;
    public static AudioSource GameOverAs;
    public static AudioClip GameOverAc;
    public  AccelerationFocus1 acclo_enabled;
    public bool diamondCart, onceDisable, onceAllow;

    public static UITexture Gameover_b4chkpt;
    public static GameObject outof_Lifes, Lvl_Btn_GameOver, Retry_Gameover;
    public static float Temp;
    public static UILabel Do_u_Retry, gameOver_Text, Tryagain_txt;

    public Collider vido_dimonds, Buydimond;


    public GameObject MenuTexture, menuBtns, smallTexture, BlurTexture, Menu_Tex_rep;

    public GameObject screenHolder, pitHolder, pitHolder2, pitHolder3;
    public GameObject fblogout, NoEnoghDiamondPopup;

    private void Awake()
    {
        instance = this;
        IsFbShareMsgButPress = false;
        if (Application.loadedLevelName.Contains("Level"))
        {
            // Scene names of the form "Level_N" give N from the seventh character on; "Level_12"
            // yields 12. A scene whose name contains "Level" but has no number there makes
            // int.Parse throw.
            CurrLevelNo = int.Parse(Application.loadedLevelName.Substring(6, Application.loadedLevelName.Length - 6));
        }
        if (PlayerPrefs.GetInt("mutesounds") == 1)
            GameObject.Find("Cam").GetComponent<AudioSource>().mute = true;
        if (PlayerPrefs.GetInt("mutesounds") == 1)
            GameObject.Find("Cam").GetComponent<AudioSource>().mute = true;
    }

    private void Start()
    {
		ChartboostDeathPit.isVideoPlaying = false;
        GameObject.Find("Video_DimndLbl").GetComponent<UILabel>().depth = 27;
        vido_dimonds = GameObject.Find("Video_Text").GetComponent<BoxCollider>();
        Buydimond = GameObject.Find("Buy_text").GetComponent<BoxCollider>();
        video4lifecollider = GameObject.Find("Life_Collider");
        video4lifecollider.GetComponent<BoxCollider>().enabled = false;
        VideoandbuybtnCollder = GameObject.Find("Life_Colliderandbuybtn");
        VideoandbuybtnCollder.GetComponent<BoxCollider>().enabled = false;
        VideoandbuybtnCollder.GetComponent<UISprite>().depth = 30;
        GameObject.Find("HighScorPanal_Texture").AddComponent<BoxCollider>().size= new Vector3(691.75f, 444.72f, 0f);
        Checkpoint_Activated = false;

        GameObject.Find("Diamond_Price").GetComponent<UILabel>().text = PlayerPrefs.GetString("diamonds_1000");

        GameOver_RetryBtn = GameObject.Find("Retry_GameOver");
        GameOver_LevelBtn = GameObject.Find("Level_Btn");

        GameOver_YesBtn = GameObject.Find("Yes_Btn");
        GameOver_NoBtn = GameObject.Find("No_Btn");

        HsLbShare = GameObject.Find("HighScorPanal_Texture/LeaderShare_Btn");
        HsFbShare = GameObject.Find("HighScorPanal_Texture/FBShare_Btn");
        HsCloseBtn = GameObject.Find("HighScorPanal_Texture/Close");

        Do_u_Retry = GameObject.Find("Do u retry").GetComponent<UILabel>();
        Do_u_Retry.enabled = true;
        Tryagain_txt = GameObject.Find("TryAgain_Labl").GetComponent<UILabel>();
        Tryagain_txt.enabled = true;

        Lvl_Btn_GameOver = GameObject.Find("Level_Btn");
        Retry_Gameover = GameObject.Find("Retry_GameOver");
        WatchVideo_forlife = false;

        Gameover_b4chkpt = GameObject.Find("GameOver").GetComponent<UITexture>();
        gameOver_Text = GameObject.Find("Game Over Text").GetComponent<UILabel>();
        gameOver_Text.enabled = true;
        Video4life_Btn = GameObject.Find("Video_btn");
        Video4life_Btn.SetActive(true);

        spendDiamondButton = GameObject.Find("100dimonds");

		NoEnoghDiamondPopup = GameObject.Find ("NotEnouf_Dimnds");
		NoEnoghDiamondPopup.AddComponent<BoxCollider>().size=new Vector3(708f, 452f, 0f);

        acclo_enabled = GameObject.Find("CameraFocus").GetComponent<AccelerationFocus1>();

        SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("GameScene" + CurrLevelNo);
        Vidoad_stopBg = false;
        Next15 = false;
        Next30 = false;

        GameOverAc = (AudioClip)Resources.Load("GameOverSound");
        GameOverAs = GameObject.Find("GameOver").GetComponent<AudioSource>();
        GameOverAs.clip = GameOverAc;

        //Button Sound
        startButton = GameObject.Find("Start").GetComponent<AudioSource>();
        pausegame = GameObject.Find("BG_pause").GetComponent<AudioSource>();
        pausehome = GameObject.Find("BG_home").GetComponent<AudioSource>();
        pauseretry = GameObject.Find("BG_Restart").GetComponent<AudioSource>();
        pauseresume = GameObject.Find("BG_resume").GetComponent<AudioSource>();
        lchome = GameObject.Find("Home").GetComponent<AudioSource>();
        lcnext = GameObject.Find("NextLevel").GetComponent<AudioSource>();
        lcretry = GameObject.Find("Retry").GetComponent<AudioSource>();
        goyes = GameObject.Find("Retry_GameOver").GetComponent<AudioSource>();
        gono = GameObject.Find("Level_Btn").GetComponent<AudioSource>();
        gameover_yes = GameObject.Find("Yes_Btn").GetComponent<AudioSource>();
        gameover_no = GameObject.Find("No_Btn").GetComponent<AudioSource>();
        lchyes = GameObject.Find("LeaderShare_Btn").GetComponent<AudioSource>();
        noeWv = GameObject.Find("Video_Text").GetComponent<AudioSource>();
        noebuy = GameObject.Find("Buy_text").GetComponent<AudioSource>();
        nedClose = GameObject.Find("Close").GetComponent<AudioSource>();
        wvbtn = Video4life_Btn.GetComponent<AudioSource>();
        hslbshare = HsLbShare.GetComponent<AudioSource>();
        hsclose = HsCloseBtn.GetComponent<AudioSource>();
        savepoppu = GameObject.Find("SvePop").GetComponent<AudioSource>();
        fblogout = GameObject.Find ("FbLogging");

        nedClose.clip = ButtonSound;
        nedClose.spatialBlend = 0f;
        noeWv.clip = ButtonSound;
        noeWv.spatialBlend = 0f;
        noebuy.clip = ButtonSound;
        noebuy.spatialBlend = 0f;
        startButton.clip = ButtonSound;
        startButton.spatialBlend = 0f;
        pausegame.clip = ButtonSound;
        pausegame.spatialBlend = 0f;
        pausehome.clip = ButtonSound;
        pausehome.spatialBlend = 0f;
        pauseretry.clip = ButtonSound;
        pauseretry.spatialBlend = 0f;
        pauseresume.clip = ButtonSound;
        pauseresume.spatialBlend = 0f;
        lchome.clip = ButtonSound;
        lchome.spatialBlend = 0f;
        lcretry.clip = ButtonSound;
        lcretry.spatialBlend = 0f;
        lcnext.clip = ButtonSound;
        lcnext.spatialBlend = 0f;
        lchyes.clip = ButtonSound;
        lchyes.spatialBlend = 0f;
        goyes.clip = ButtonSound;
        goyes.spatialBlend = 0f;
        gono.clip = ButtonSound;
        gono.spatialBlend = 0f;
        gameover_no.clip = ButtonSound;
        gameover_no.spatialBlend = 0f;
        gameover_yes.clip = ButtonSound;
        gameover_yes.spatialBlend = 0f;
        wvbtn.clip = ButtonSound;
        wvbtn.spatialBlend = 0f;
        hslbshare.clip = ButtonSound;
        hslbshare.spatialBlend = 0f;
        hsclose.clip = ButtonSound;
        hsclose.spatialBlend = 0f;
        savepoppu.clip = ButtonSound;
        savepoppu.spatialBlend = 0f;

        Dimnd_Vidoads = false;
        Submt_Lbord = false;
        No_Lbord = false;
        switchtoworld_StorySkip = false;
        Adsonetim = true;

        //Pause UI
        if (CurrLevelNo == 1 || CurrLevelNo == 2 || CurrLevelNo == 9 || CurrLevelNo == 16 || CurrLevelNo == 31)
        {
            Help_Pause = GameObject.Find("Help").GetComponent<UIPanel>();
        }
        detlaftr_gmStrt = false;
        if (CurrLevelNo == 9 || CurrLevelNo == 31)
        {
            ropeA = GameObject.Find("Rope").GetComponent<Animator>();
        }
        Switch_Home = false;
        Switch_Level = false;

        Detail_Timer = 0f;
        if (PlayerPrefs.GetInt("Next") == 1)
        {
            onetime = true;
        }


        Home_LCU = GameObject.Find("Home");
        Next_LCU = GameObject.Find("NextLevel");
        Retry_LCU = GameObject.Find("Retry");
        DetailObject = GameObject.Find("Detail_Page");
        Detailpg_Popup = false;
        pase = GameObject.Find("BG_pause");
        Blur = GameObject.Find("Detail_Texture");
        Highscore_Blur = GameObject.Find("Highscore_Texture");
        gameover = GameObject.Find("GameOver");
        pauseA = GameObject.Find("BG_small");

        gameoverOnetime = false;

        SpringPanel.Begin(pauseA, new Vector3(0f, 1000f, 0f), 8f);
        pause_game = GameObject.Find("BG_pause").GetComponent<UISprite>();

        if (CurrLevelNo == 1 || CurrLevelNo == 2)
        {
            helphand = GameObject.Find("help_hand");
        }
        if (CurrLevelNo == 9 || CurrLevelNo == 10)
        {
            helphand9 = GameObject.Find("Rope");
        }

        Transform[] children = gameObject.transform.GetComponentsInChildren<Transform>();
        Star1 = string.Format("{0}{1}", "star1_", CurrLevelNo.ToString());
        Star2 = string.Format("{0}{1}", "star2_", CurrLevelNo.ToString());
        Star3 = string.Format("{0}{1}", "star3_", CurrLevelNo.ToString());
        // A child named star1, star2 or star3 is destroyed unless its saved flag is exactly 1, so
        // only earned stars stay visible.
        foreach (Transform ch in children)
        {
            if (ch.gameObject.name == "star1" && PlayerPrefs.GetInt(Star1) != 1)
            {
                Destroy(ch.gameObject);
            }
            if (ch.gameObject.name == "star2" && PlayerPrefs.GetInt(Star2) != 1)
            {
                Destroy(ch.gameObject);
            }
            if (ch.gameObject.name == "star3" && PlayerPrefs.GetInt(Star3) != 1)
            {
                Destroy(ch.gameObject);
            }
        }
        if (PlayerPrefs.GetInt("Next") == 1)
        {
            pase.gameObject.GetComponent<Collider>().enabled = false;
        }

        GameObject.Find("Diamond_Price").GetComponent<UILabel>().text = "Rs.120";
    }

    private void Update()
    {
        // While either guard collider is on, it blocks taps on the buttons beneath it; after 0.2 s
        // of real frame time both are switched off again. Button handlers turn one on to swallow a
        // second quick tap.
        if (video4lifecollider.GetComponent<Collider>().enabled || VideoandbuybtnCollder.GetComponent<BoxCollider>().enabled)
        {
            MultiBtn_Timer += Time.deltaTime;
            // The timer counts deltaTime, which stays 0 while timeScale is 0, so during a pause
            // the guard stays up until play resumes.
            if (MultiBtn_Timer >= 0.2f)
            {
                video4lifecollider.GetComponent<Collider>().enabled = false;
                VideoandbuybtnCollder.GetComponent<BoxCollider>().enabled = false;
                MultiBtn_Timer = 0;
            }
        }
        // The Q and L keys are the editor's test keys (game over, and a wipe of every saved
        // preference); a player's keyboard doesn't reach them.
#if UNITY_EDITOR
        if (Input.GetKeyDown(KeyCode.Q))
        {
            PlayerPrefs.SetInt("life", 1);
            SpringPanel.Begin(gameover, new Vector3(0f, 0f, 0f), 8f);
        }
#endif
        // Once the level is finished the pause button stops taking taps for the rest of the scene.
        if (coillisiontest.Finish)
        {
            pause_game.GetComponent<Collider>().enabled = false;
        }
			// Finishing level 15 or level 30 sets a one-time flag for the next world; the check
			// against 0 keeps the write from repeating every frame.
			if (CurrLevelNo == 15 && coillisiontest.Finish && PlayerPrefs.GetInt ("enable2wrldsads") == 0) {
			PlayerPrefs.SetInt("enable2wrldsads",1);
        }
        if (CurrLevelNo == 30 && coillisiontest.Finish && PlayerPrefs.GetInt ("enable3wrldsads") == 0)
        {
            PlayerPrefs.SetInt("enable3wrldsads", 1);
        }
        // While first_adds is set, the elapsed time is written to preferences every frame so it
        // survives a restart.
        if (first_adds)
        {
            Ads_timer += Time.deltaTime;
            PlayerPrefs.SetFloat("AdsPlayer_DB", Ads_timer);
        }
#if UNITY_EDITOR
        if (Input.GetKey(KeyCode.L))
        {
            PlayerPrefs.DeleteAll();
        }
#endif

        if (coillisiontest.isgameover)
        {
            if (CurrLevelNo == 1 || CurrLevelNo == 2 || CurrLevelNo == 9 || CurrLevelNo == 16 || CurrLevelNo == 31)
            {
                Help_Pause.alpha = 0f;
            }

        }
        // When the high-score panel is up, the level-complete buttons under it take no taps;
        // closing it in Close_SubmitScore clears IsHighScored and they come back.
        if (coillisiontest.IsHighScored)
        {
            Home_LCU.gameObject.GetComponent<Collider>().enabled = false;
            Next_LCU.gameObject.GetComponent<Collider>().enabled = false;
            Retry_LCU.gameObject.GetComponent<Collider>().enabled = false;
        }
        else
        {
            Home_LCU.gameObject.GetComponent<Collider>().enabled = true;
            Next_LCU.gameObject.GetComponent<Collider>().enabled = true;
            Retry_LCU.gameObject.GetComponent<Collider>().enabled = true;
        }
        // The "Next" flag saved by NextLevel makes the new level open its detail page 0.7 s after
        // start; the flag is cleared when it opens so it shows once.
        if (onetime && PlayerPrefs.GetInt("Next") == 1)
        {
            Detail_Timer += Time.deltaTime;
        }
        // Opening the detail page stops the timer and enemies and turns off accelerometer steering
        // until Detail_Ok or the Escape key closes it.
        if (Detail_Timer >=0.7f)
        {
            Debug.Log("firstTime");
            SpringPanel.Begin(DetailObject, new Vector3(0f, 0f, 0f), 8f);
            acclo_enabled.enabled = false;
            TweenAlpha.Begin(Blur, 0.5f, 1);
            PlayerPrefs.SetInt("Next", 0);
            BigTimer.m_startTimer = false;
            Enemy.FallOff = true;
            Detail_Timer = 0;
            onetime = false;
        }
        // Escape acts as a three-way toggle: pause when pauseState is 0 and no panel is open, resume
        // when pauseState is 1, or close the detail page when it is showing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Switch_Home != true)
            {
                pausegame.volume = AudioManager.sfxVolume;
                pausegame.Play();
                if (pauseState == 0 && (!PlayerController.detailpage_pause && !coillisiontest.Finish
                    && !coillisiontest.isgameover) && !CheckFlag.earnpanel_enabled && !coillisiontest.hide_hud)
                {
                    AudioFader.isPausedInGame = true;
                    CheckFlag.isGamePause = true;
                    TweenAlpha.Begin(Blur, 0.5f, 1);
                    SpringPanel.Begin(pauseA, new Vector3(0f, 22f, 0f), 8f);
                    pause_game.spriteName = "playO";
                    pause_game.GetComponent<Collider>().enabled = false;
                    if (CurrLevelNo == 1 || CurrLevelNo == 2 || CurrLevelNo == 9 || CurrLevelNo == 16 ||
                        CurrLevelNo == 31)
                    {
                        Help_Pause.alpha = 0f;
                    }
                    if (Application.loadedLevelName == "Level_5")
                    {
                        Debug.Log("v");
                    }

                    // Pausing sets timeScale to 0; every path out of the pause (Escape,
                    // Pause_Resume, the restart and home buttons) must set it back to 1.
                    Time.timeScale = 0;
                    // pauseState: 0 while the game runs, 1 while paused. It is shared with Pause,
                    // Pause_Resume and the Restart and Buy handlers, so each must leave it
                    // consistent.
                    pauseState += 1;
                    Enemy.FallOff = true;
                }

                else if (pauseState == 1)
                {
                    Debug.Log("Pause123");
                    Time.timeScale = 1.0f;
                    AudioFader.isPausedInGame = false;
                    CheckFlag.isGamePause = false;
                    TweenAlpha.Begin(Blur, 0.5f, 0);
                    SpringPanel.Begin(pauseA, new Vector3(0f, 1000f, 0f), 8f);
                    if (Application.loadedLevelName == "Level_5")
                    {
                        Debug.Log("v");
                    }
                    if (CurrLevelNo == 1 || CurrLevelNo == 2 || CurrLevelNo == 9 || CurrLevelNo == 16 ||
                        CurrLevelNo == 31)
                    {
                        Help_Pause.alpha = 1f;
                    }

                    pause_game.spriteName = "Layer-3";
                    pause_game.GetComponent<Collider>().enabled = true;
                    Enemy.FallOff = false;

                    pauseState = 0;
                }
                else if (pauseState == 0 && (PlayerController.detailpage_pause || coillisiontest.Finish) && !coillisiontest.hide_hud)
                {
                    acclo_enabled.enabled = true;
                    startButton.volume = AudioManager.sfxVolume;
                    startButton.Play();
                    Detailpg_Popup = false;
                    SpringPanel.Begin(DetailObject, new Vector3(0f, 1200f, 0f), 8f);
                    Enemy.FallOff = false;
                    pase.gameObject.GetComponent<Collider>().enabled = true;
                    detlaftr_gmStrt = true;
                    PlayerController.detailpage_pause = false;
                    SubLevelButtons.Levlclk_detail = false;
                    TweenAlpha.Begin(Blur, 0.5f, 0);
                }
            }
        }
    }

    /// <summary>
    /// Shows the game-over panel. The sound plays once per scene through gameoverOnetime. Before a
    /// checkpoint is hit it offers Yes/No; after one it offers retry or level select, plus a life
    /// from a reward video if one is ready or from diamonds if not.
    /// </summary>
    public static void GameOver()
    {
        if (gameoverOnetime == false)
        {
            GameOverAs.clip = GameOverAc;
            GameOverAs.GetComponent<AudioSource>().Play();
            gameoverOnetime = true;
        }
        if (checkpoint_clicked)
        {
            // The video button and the diamond button are never shown together; the diamond offer
            // takes over whenever no rewarded video is cached.
            if (Chartboost.hasRewardedVideo(CBLocation.AdsForLife_InGame))
            {
                Video4life_Btn.SetActive(true);
                spendDiamondButton.SetActive(false);
            }
            else
            {
                Video4life_Btn.SetActive(false);
                spendDiamondButton.SetActive(true);
            }
            gameOver_Text.enabled = true;
            Do_u_Retry.enabled = false;
            GameOver_RetryBtn.SetActive(true);
            GameOver_LevelBtn.SetActive(true);
            GameOver_YesBtn.SetActive(false);
            GameOver_NoBtn.SetActive(false);
            Tryagain_txt.enabled = false;
        }
        else
        {
            // This panel resizes and moves the retry and level buttons to fixed spots; later calls
            // in the same scene keep those positions.
            Gameover_b4chkpt.SetDimensions(510, 300);
            Video4life_Btn.SetActive(false);
            spendDiamondButton.SetActive(false);
            gameOver_Text.enabled = false;
            GameOver_RetryBtn.SetActive(false);
            GameOver_LevelBtn.SetActive(false);
            GameOver_YesBtn.SetActive(true);
            GameOver_NoBtn.SetActive(true);
            Tryagain_txt.enabled = true;
            Lvl_Btn_GameOver.gameObject.transform.localPosition = new Vector3(-129.562f, -143.8f, 0.0f);
            Retry_Gameover.gameObject.transform.localPosition = new Vector3(126.2435f, -145.2f, 0.0f);
        }
        SpringPanel.Begin(gameover, new Vector3(0f, 0f, 0f), 8f);
        // The pause button is blocked so the pause panel cannot open over the game-over panel.
        pase.gameObject.GetComponent<Collider>().enabled = false;
    }


    public void gameover_Yes()
    {
        // Turns on the tap guard cleared in Update 0.2 s later, so a double tap cannot fire a
        // second button underneath.
        video4lifecollider.GetComponent<Collider>().enabled = true;
        DispAd();
        checkpoint_clicked = false;
        // A full restart writes these starting values: checkpoint 1, two lives, zero collected
        // diamonds and berries, and all four checkpoint flags cleared. Retry, Pause_Restart and
        // NextLevel write the same set.
        PlayerPrefs.SetInt("checkpoint", 1);
        PlayerPrefs.SetInt("life", 2);
        PlayerPrefs.SetInt("diamonds", 0);
        PlayerPrefs.SetInt("berrys", 0);
        PlayerPrefs.SetInt("checkpoint_act1", 0);
        PlayerPrefs.SetInt("checkpoint_act2", 0);
        PlayerPrefs.SetInt("checkpoint_act3", 0);
        PlayerPrefs.SetInt("checkpoint_act4", 0);
        coillisiontest.life = true;
        // The fade receives the build index of this level (Level_N is at index N) as its target.
        InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, CurrLevelNo);
        coillisiontest.hide_hud = false;
        gameover_yes.volume = AudioManager.sfxVolume;
        gameover_yes.Play();
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Replayability", "GameOver_Retry button Clicked",
            "Replayed level No:" + CurrLevelNo);
    }

    public void DispAd()
    {
    }

    public void gameover_No()
    {
        video4lifecollider.GetComponent<Collider>().enabled = true;
        DispAd();
        checkpoint_clicked = false;
        New_worldSelection.BackChange = 0;
        Switch_Home = true;

        gameover_no.volume = AudioManager.sfxVolume;
        gameover_no.Play();
        InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "ComicStoryNew");
    }


    /// <summary>
    /// Undoes Pause: timeScale back to 1, panel moved off-screen to y 1000, blur faded out and
    /// pauseState reset to 0. Enemies stay stopped while the level-5 tutorial flag is set.
    /// </summary>
    public void Pause_Resume()
    {
        video4lifecollider.GetComponent<Collider>().enabled = true;
        if (!CheckFlag.Level5Tut_enabled)
            Enemy.FallOff = false;
        acclo_enabled.enabled = true;
        Time.timeScale = 1.0f;
        if (CurrLevelNo == 1 || CurrLevelNo == 2 || CurrLevelNo == 9 || CurrLevelNo == 16 || CurrLevelNo == 31)
        {
            Help_Pause.alpha = 1f;
        }
        AudioFader.isPausedInGame = false;
        CheckFlag.isGamePause = false;
        TweenAlpha.Begin(Blur, 0.5f, 0);
        SpringPanel.Begin(pauseA, new Vector3(0f, 1000f, 0f), 8f);
        pause_game.spriteName = "Layer-3";
        pause_game.GetComponent<Collider>().enabled = true;
        pauseState = 0;
        pauseresume.volume = AudioManager.sfxVolume;
        pauseresume.Play();
    }


    public void Pause_Restart()
    {
        video4lifecollider.GetComponent<Collider>().enabled = true;
        // The diamond total is saved before the scene reloads so diamonds picked up this run are
        // kept.
        PlayerPrefs.SetInt("Total_Diamond", coillisiontest.totalDiamondToSave);
        checkpoint_clicked = false;
        acclo_enabled.enabled = true;
        coillisiontest.hide_hud = false;
        Time.timeScale = 1.0f;
        AudioManager.fader = AudioManager.Fade.Out;
        PlayerPrefs.SetInt("checkpoint", 1);
        PlayerPrefs.SetInt("life", 2);
        PlayerPrefs.SetInt("diamonds", 0);
        PlayerPrefs.SetInt("berrys", 0);
        PlayerPrefs.SetInt("checkpoint_act1", 0);
        PlayerPrefs.SetInt("checkpoint_act2", 0);
        PlayerPrefs.SetInt("checkpoint_act3", 0);
        PlayerPrefs.SetInt("checkpoint_act4", 0);
        // pauseState is left at 1, the paused state, because the scene is about to be reloaded by the
        // fade.
        pauseState = 1;

        // Clearing this flag lets the achievement it guards be triggered again in the reloaded
        // level.
        PlayerPrefs.SetInt("Trigger_Achv17", 0);

        pauseretry.volume = AudioManager.sfxVolume;
        pauseretry.Play();
        InitiateShader.Fade(Application.loadedLevelName, Color.black, 2.5f, Application.loadedLevelName);
    }


    public void Pause_Home()
    {
        video4lifecollider.GetComponent<Collider>().enabled = true;
        PlayerPrefs.SetInt("Total_Diamond", coillisiontest.totalDiamondToSave);
        checkpoint_clicked = false;
        acclo_enabled.enabled = true;
        Time.timeScale = 1.0f;
        pausehome.Play();
        AudioManager.fader = AudioManager.Fade.Out;
        Switch_Home = true;
        pausehome.volume = AudioManager.sfxVolume;
        pausehome.Play();
        PlayerPrefs.SetInt("checkpoint_act1", 0);
        PlayerPrefs.SetInt("checkpoint_act2", 0);
        PlayerPrefs.SetInt("checkpoint_act3", 0);
        PlayerPrefs.SetInt("checkpoint_act4", 0);
        New_worldSelection.BackChange = 0;
        InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "ComicStoryNew");
    }


    /// <summary>
    /// Toggles pause by the pauseState value, like the Escape key. The blur, fader, help panel and
    /// pause flags are set before the check, so on the resume branch they stay as if still paused.
    /// </summary>
    public void Pause()
    {
        if (Application.loadedLevelName == "Level_5")
        {
            hamdanim = GameObject.Find("Rope").GetComponent<UISprite>();
            hamdanim.alpha = 0f;
            Debug.Log("v");
        }
        acclo_enabled.enabled = false;
        // Pause only fades the music out; AudioManager.fader is not set back in Pause_Resume.
        AudioManager.fader = AudioManager.Fade.Out;
        TweenAlpha.Begin(Blur, 0.5f, 1);
        if (CurrLevelNo == 1 || CurrLevelNo == 2 || CurrLevelNo == 9 || CurrLevelNo == 16 || CurrLevelNo == 31)
        {
            Help_Pause.alpha = 0f;
        }
        AudioFader.isPausedInGame = true;
        CheckFlag.isGamePause = true;
            if (pauseState == 0)
            {
                pausegame.volume = AudioManager.sfxVolume;
                pausegame.Play();
                SpringPanel.Begin(pauseA, new Vector3(0f, 22f, 0f), 8f);
                pause_game.spriteName = "playO";
                pause_game.GetComponent<Collider>().enabled = false;
                Time.timeScale = 0;
                pauseState += 1;
                Enemy.FallOff = true;
            }
            else if (pauseState == 1)
            {
                pausegame.volume = AudioManager.sfxVolume;
                pausegame.Play();
                SpringPanel.Begin(pauseA, new Vector3(0f, 1000f, 0f), 8f);
                Time.timeScale = 1.0f;
                pause_game.spriteName = "Layer-3";
                pause_game.GetComponent<Collider>().enabled = true;
                Enemy.FallOff = false;

                pauseState = 0;
            }
    }

    public void Home()
    {
        PlayerPrefs.SetInt("Total_Diamond", coillisiontest.totalDiamondToSave);
        acclo_enabled.enabled = true;
        // When ads are allowed, the interstitial is shown and a new one cached right away so the
        // next call has one ready.
        if (!No_Ads)
        {
            ChartboostDeathPit.Instance.ShowInterstitialforLevelComplete();
            ChartboostDeathPit.Instance.CacheInterstitialforLevelComplete();
        }
        New_worldSelection.BackChange = 0;
        AudioManager.fader = AudioManager.Fade.Out;
        lchome.volume = AudioManager.sfxVolume;
        lchome.Play();
        PlayerPrefs.SetInt("checkpoint_act1", 0);
        PlayerPrefs.SetInt("checkpoint_act2", 0);
        PlayerPrefs.SetInt("checkpoint_act3", 0);
        PlayerPrefs.SetInt("checkpoint_act4", 0);
        Switch_Home = true;
        checkpoint_clicked = false;
        InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "ComicStoryNew");
    }

    public void NextLevel()
    {
        acclo_enabled.enabled = true;
        checkpoint_clicked = false;
        if (!No_Ads)
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.LevelComplete);
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.LevelComplete);
        }
        // Levels 15 and 30 end a world; the star total is recounted first so the UnlockW2 and
        // UnlockW3 checks below see current counts.
        if (CurrLevelNo == 15 || CurrLevelNo == 30)
        {
            GameObject.Find("Stars").GetComponent<CollectStars>().UpdateTotolStarCount();
        }

        // Levels 1 to 46 go on to the next level, except that 15 and 30 need the next world
        // unlocked by stars; anything else, including a locked world, goes Home instead.
        if ((CurrLevelNo >= 1 && CurrLevelNo <= 14) || (CurrLevelNo == 15 && CollectStars.UnlockW2) ||
            (CurrLevelNo >= 16 && CurrLevelNo <= 29) || (CurrLevelNo == 30 && CollectStars.UnlockW3) ||
            (CurrLevelNo >= 31 && CurrLevelNo <= 46))
        {
            AudioManager.fader = AudioManager.Fade.Out;
            lcnext.volume = AudioManager.sfxVolume;
            lcnext.Play();
            PlayerPrefs.SetInt("Next", 1);
            Detailpg_Popup = true;
            // If the high-score panel is still open, the reset and fade are skipped and the button
            // only plays its sound and sets "Next".
            if (!coillisiontest.IsHighScored)
            {
                PlayerPrefs.SetInt("checkpoint", 1);
                PlayerPrefs.SetInt("life", 2);
                PlayerPrefs.SetInt("diamonds", 0);
                PlayerPrefs.SetInt("checkpoint_act1", 0);
                PlayerPrefs.SetInt("checkpoint_act2", 0);
                PlayerPrefs.SetInt("checkpoint_act3", 0);
                PlayerPrefs.SetInt("checkpoint_act4", 0);
                SubLevelButtons.Levlclk_detail = true;
                // Scene names are built as "Level_" plus the number, so level 15 leads to
                // "Level_16".
                InitiateShader.Fade(Application.loadedLevelName, Color.black, 2.5f,
                    "Level_" + (CurrLevelNo + 1).ToString());
            }
        }
        else
        {
            Home();
        }
        if (CurrLevelNo == 15 || CurrLevelNo == 30)
        {
            Next15 = true;
        }
    }


    public void Retry()
    {
		// onceAllow ignores repeat taps for 0.3 s, and nothing happens while a reward video is
		// playing.
		if(!ChartboostDeathPit.isVideoPlaying && !onceAllow)
		{
			onceAllow = true;
			Invoke("ResetOnceAllow",0.3f);
        video4lifecollider.GetComponent<Collider>().enabled = true;
        PlayerPrefs.SetInt("Total_Diamond", coillisiontest.totalDiamondToSave);
        acclo_enabled.enabled = true;
        coillisiontest.hide_hud = false;
        AudioManager.fader = AudioManager.Fade.Out;
        AssignValues.timercomp = 0f;
        lcretry.volume = AudioManager.sfxVolume;
        lcretry.Play();
        checkpoint_clicked = false;
        PlayerPrefs.SetInt("checkpoint", 1);
        PlayerPrefs.SetInt("life", 2);
        PlayerPrefs.SetInt("diamonds", 0);
        PlayerPrefs.SetInt("berrys", 0);
        PlayerPrefs.SetInt("checkpoint_act1", 0);
        PlayerPrefs.SetInt("checkpoint_act2", 0);
        PlayerPrefs.SetInt("checkpoint_act3", 0);
        PlayerPrefs.SetInt("checkpoint_act4", 0);
        coillisiontest.life = true;
        PlayerPrefs.SetInt("Trigger_Achv17", 0);

        // Turns off the video-for-life button collider so it cannot start an ad while the scene
        // fades.
        Video4life_Btn.GetComponent<BoxCollider>().enabled = false;

        InitiateShader.Fade(Application.loadedLevelName, Color.black, 2.5f, Application.loadedLevelName);
	}
    }

    /// <summary>
    /// Closes the level detail page and starts the level: timer on, enemies moving, pause button
    /// usable again. The Escape branch in Update does the same except for starting the timer.
    /// </summary>
    public void Detail_Ok()
    {
        acclo_enabled.enabled = true;
        startButton.volume = AudioManager.sfxVolume;
        startButton.Play();
        BigTimer.m_startTimer = true;
        coillisiontest.hide_hud = false;
        Detailpg_Popup = false;
        SpringPanel.Begin(DetailObject, new Vector3(0f, 1200f, 0f), 8f);
        Enemy.FallOff = false;
        pase.gameObject.GetComponent<Collider>().enabled = true;
        detlaftr_gmStrt = true;
        PlayerController.detailpage_pause = false;
        SubLevelButtons.Levlclk_detail = false;
        TweenAlpha.Begin(Blur, 0.5f, 0);
    }

	public void Watchvidoforlife()
	{
			if(!onceAllow)
						{
								onceAllow = true;
								Invoke("ResetOnceAllow",0.3f);
	
								video4lifecollider.GetComponent<Collider> ().enabled = true;
								WatchVideo_forlife = true;
								// The next rewarded video is cached straight after the current one
								// is asked to show, so it is ready for the next game over.
								ChartboostDeathPit.Instance.ShowRewardVideoAd_ForLife_InGame();
								ChartboostDeathPit.Instance.CacheRewardVideoAd_ForLife_InGame();

								wvbtn.volume = AudioManager.sfxVolume;
								wvbtn.Play ();
								// The pause button stays off while the video plays so the game
								// cannot be paused over the ad.
								pase.gameObject.GetComponent<Collider>().enabled = false;
						}
			}
    public void Watchvideo()
    {
				acclo_enabled.enabled = true;
				noeWv.volume = AudioManager.sfxVolume;
				noeWv.Play ();
				Switch_Level = true;
				pase.gameObject.GetComponent<Collider>().enabled = false;
				CheckFlag.earnpanel_enabled = false;
				Dimnd_Vidoads = true;
				// isgameover is set so Update and OnApplicationPause do not treat the game as
				// running while the diamond video plays.
				coillisiontest.isgameover = true;
				ChartboostDeathPit.Instance.ShowRewardVideoAd_ForDiamonds_InGame();
				ChartboostDeathPit.Instance.CacheRewardVideoAd_ForDiamonds_InGame();

				SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization",
						"Watch Video Button Clicked", "Free Diamonds Save Checkpoint");
    }

    public void Close_SubmitScore()
    {
        hsclose.volume = AudioManager.sfxVolume;
        hsclose.Play();
        SpringPanel.Begin(coillisiontest.HighScorPanl, new Vector3(1200f, 0f), 8f);
        TweenAlpha.Begin(Highscore_Blur, 0.5f, 0);
        coillisiontest.IsHighScored = false;
    }

    /// <summary>
    /// On every focus change the diamond label and total are saved. Going to background pauses the
    /// game only if the level is running: timer on, not finished or over, no earn panel, no detail
    /// page pending.
    /// </summary>
    void OnApplicationPause(bool inturpt_pause)
    {
        coillisiontest.Tot_dimond.text = (coillisiontest.TotalDiamond + coillisiontest.diamondCount).ToString();
        PlayerPrefs.SetInt("Total_Diamond", coillisiontest.totalDiamondToSave);
        acclo_enabled.enabled = false;
        if (inturpt_pause == true && coillisiontest.isFinish != true && (BigTimer.m_startTimer == true)
            && coillisiontest.isgameover != true && !CheckFlag.earnpanel_enabled && PlayerPrefs.GetInt("Next") == 0)
        {
            AudioManager.fader = AudioManager.Fade.Out;
            TweenAlpha.Begin(Blur, 0.5f, 1f);
            if (CurrLevelNo == 1 || CurrLevelNo == 2 || CurrLevelNo == 9 || CurrLevelNo == 16 || CurrLevelNo == 31)
            {
                Help_Pause.alpha = 0f;
            }
            AudioFader.isPausedInGame = true;
            CheckFlag.isGamePause = true;
                // As in Pause, pauseState goes to 1, so Escape then takes the resume branch.
                if (pauseState == 0)
                {
                    SpringPanel.Begin(pauseA, new Vector3(0f, 22f, 0f), 8f);
                    pause_game.spriteName = "playO";
                    pause_game.GetComponent<Collider>().enabled = false;
                    Time.timeScale = 0;
                    pauseState += 1;
                    Enemy.FallOff = true;
                }
        }
        else if (inturpt_pause == false)
        {
            if (acclo_enabled.enabled == false)
            {
                acclo_enabled.enabled = true;
            }
        }
    }

    /// <summary>
    /// Unlocks a per-level achievement when all three star flags for that level are 1. The sum is 3
    /// only if each key holds 1, so any other stored value breaks the check. Each achievement is
    /// set once.
    /// </summary>
    public static void StarsForAchivmnts(int LevelNo)
    {
        int sum = 0;
        for (int i = 1; i <= 3; i++)
        {
            sum += PlayerPrefs.GetInt("star" + i + "_" + LevelNo);
        }
        if (sum == 3)
        {
            if (LevelNo == 13 && PlayerPrefs.GetInt("Achiv_4") == 0)
            {
                PlayerPrefs.SetInt("Achiv_4", 1);
               AchievementManager.Instance.AllAchivCall();

                
            }
            else if (LevelNo == 15 && PlayerPrefs.GetInt("Achiv_5") == 0)
            {
                PlayerPrefs.SetInt("Achiv_5", 1);
                AchievementManager.Instance.AllAchivCall();

                
            }
            else if (LevelNo == 24 && PlayerPrefs.GetInt("Achiv_8") == 0)
            {
                PlayerPrefs.SetInt("Achiv_8", 1);
                AchievementManager.Instance.AllAchivCall();

               
            }
            else if (LevelNo == 27 && PlayerPrefs.GetInt("Achiv_9") == 0)
            {
                PlayerPrefs.SetInt("Achiv_9", 1);
                AchievementManager.Instance.AllAchivCall();

               
            }
            else if (LevelNo == 30 && PlayerPrefs.GetInt("Achiv_10") == 0)
            {
                PlayerPrefs.SetInt("Achiv_10", 1);
                AchievementManager.Instance.AllAchivCall();

                
            }
            else if (LevelNo == 35 && PlayerPrefs.GetInt("Achiv_14") == 0)
            {
                PlayerPrefs.SetInt("Achiv_14", 1);
                AchievementManager.Instance.AllAchivCall();

                
            }
            else if (LevelNo == 39 && PlayerPrefs.GetInt("Achiv_15") == 0)
            {
                PlayerPrefs.SetInt("Achiv_15", 1);
                AchievementManager.Instance.AllAchivCall();

                
            }
            else if (LevelNo == 42 && PlayerPrefs.GetInt("Achiv_16") == 0)
            {
                PlayerPrefs.SetInt("Achiv_16", 1);
                AchievementManager.Instance.AllAchivCall();

                
            }
            else if (LevelNo == 45 && PlayerPrefs.GetInt("Achiv_18") == 0)
            {
                PlayerPrefs.SetInt("Achiv_18", 1);
                AchievementManager.Instance.AllAchivCall();

               
            }
        }
    }

    /// <summary>
    /// Adds the star flags of 15 levels from LevelStartNo, 15 levels times 3 stars, so 45 means
    /// every star in the world. Only starts 1, 16 and 31 unlock anything.
    /// </summary>
    public static void StarsForAchivmntsForWorlds(int LevelStartNo)
    {
        int sum = 0;
        for (int i = LevelStartNo; i <= (LevelStartNo + 14); i++)
        {
            for (int j = 1; j <= 3; j++)
            {
                sum += PlayerPrefs.GetInt("star" + j + "_" + i);
            }
        }
        if (sum == 45)
        {
            if (LevelStartNo == 1 && PlayerPrefs.GetInt("Achiv_7") == 0)
            {
                PlayerPrefs.SetInt("Achiv_7", 1);
                AchievementManager.Instance.AllAchivCall();
               
            }
            else if (LevelStartNo == 16 && PlayerPrefs.GetInt("Achiv_12") == 0)
            {
                PlayerPrefs.SetInt("Achiv_12", 1);
                AchievementManager.Instance.AllAchivCall();
                
            }
            else if (LevelStartNo == 31 && PlayerPrefs.GetInt("Achiv_20") == 0)
            {
                PlayerPrefs.SetInt("Achiv_20", 1);
                AchievementManager.Instance.AllAchivCall();
               
            }
        }
    }

    /// <summary>
    /// diamondCart is set when OpenDiamondCart opened the cart for lack of diamonds; then closing
    /// only hides it. Otherwise closing also ends the game-over state and restarts the timer.
    /// </summary>
    public void CloseCart()
    {
		if (!diamondCart) {
			acclo_enabled.enabled = true;
			Time.timeScale = 1f;
			nedClose.volume = AudioManager.sfxVolume;
			nedClose.Play ();
			BigTimer.m_startTimer = true;
			coillisiontest.isgameover = false;
			CheckFlag.earnpanel_enabled = false;
			SpringPanel.Begin (CheckFlag.EarnDimnds, new Vector3 (0, 1000), 8f);
			pase.gameObject.GetComponent<Collider> ().enabled = true;
				} else {
						CloseDiamondCart ();
				}
    }

		public void OpenDiamondCart() {
				if(!onceAllow)
				{
								onceAllow = true;
								Invoke("ResetOnceAllow",0.3f);
								PlayerPrefs.SetInt ("Total_Diamond", coillisiontest.totalDiamondToSave);
								lcretry.volume = AudioManager.sfxVolume;
								lcretry.Play ();

								// A life costs 50 diamonds; with 120 saved the total becomes 70
								// and life goes up by one before the level reloads.
								if (PlayerPrefs.GetInt ("Total_Diamond") >= 50) {
										int val = PlayerPrefs.GetInt ("Total_Diamond") - 50;
										PlayerPrefs.SetInt ("Total_Diamond", val);
										PlayerPrefs.SetInt ("life", PlayerPrefs.GetInt ("life") + 1);
										InitiateShader.Fade (Application.loadedLevelName, Color.black, 2.5f, Application.loadedLevelName);
								} else {
										// With too few diamonds the watch-video choice is hidden
										// and the buy choice moved to its place, done once per
										// scene through onceDisable. The video object cannot be
										// found again by name after it is made inactive.
										if (!onceDisable) {
												GameObject.Find ("Video_Text").SetActive (false);
												GameObject.Find ("Buy_text").transform.localPosition = new Vector3 (0, -35, 0);
												onceDisable = true;
										}
										diamondCart = true;
										acclo_enabled.enabled = true;
										// The game is frozen while the cart is open;
										// CloseDiamondCart sets timeScale back to 1.
										Time.timeScale = 0;

										SpringPanel.Begin (CheckFlag.EarnDimnds, new Vector3 (0, 0, 0), 8f);
										pause_game.GetComponent<Collider> ().enabled = true;
								}
					}
    }

		void CloseDiamondCart ()
		{
				acclo_enabled.enabled = true;
				SpringPanel.Begin (CheckFlag.EarnDimnds, new Vector3 (0, 1000), 8f);
				pause_game.GetComponent<Collider> ().enabled = false;

				Time.timeScale = 1.0f;
		}

    public void Yes_Highscore()
    {
        video4lifecollider.GetComponent<BoxCollider>().enabled = true;
        lchyes.volume = AudioManager.sfxVolume;
        lchyes.Play();
        Submt_Lbord = true;
    }

    public void No_Highscore()
    {
        lchno.volume = AudioManager.sfxVolume;
        lchno.Play();
        No_Lbord = true;
    }

	public void BuyDimonds()
	{
		if(!ChartboostDeathPit.isVideoPlaying)
		{
			CheckFlag.earnpanel_enabled = false;
			VideoandbuybtnCollder.GetComponent<BoxCollider> ().enabled = true;
			Switch_Level = true;
			acclo_enabled.enabled = true;
			Time.timeScale = 1.0f;
			// The game runs again, so pauseState goes back to 0 and the next pause tap pauses.
			pauseState = 0;

			DeathPit_GamePlay.instance.Diamonds_Buy ();
			pause_game.GetComponent<Collider> ().enabled = true;

				SpringPanel.Begin (CheckFlag.EarnDimnds, new Vector3 (0, 1000), 8f);

				SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent ("Monetization", "Buy Diamonds Button Clicked", " Buy_diamonds from Game Scene");
		}
    }

    public void FbShare()
    {
        video4lifecollider.GetComponent<BoxCollider>().enabled = true;
        // The share waits one second of scaled time, so it does not fire while timeScale is 0.
        StartCoroutine("WaitAndConnect");
        hsclose.PlayOneShot(ButtonSound, 0.5f);  
    }

    IEnumerator WaitAndConnect()
    {
        yield return new WaitForSeconds(1f);
        FacebookShare.instance.ShareonFbGameplay();
    }


    public void FBBtnsound()
    {
        IsFbShareMsgButPress = true;
    }

    public void Level_Selection()
    {
		if (!ChartboostDeathPit.isVideoPlaying && !onceAllow) {
				DispAd ();
				onceAllow = true;
				Invoke ("ResetOnceAllow", 0.3f);

				video4lifecollider.GetComponent<Collider> ().enabled = true;
				PlayerPrefs.SetInt ("Total_Diamond", coillisiontest.totalDiamondToSave);
				pausegame.volume = AudioManager.sfxVolume;
				pausegame.Play ();
				checkpoint_clicked = false;
				// Levels 1 to 15 map to world 1, 16 to 30 to world 2, and any other number to
				// world 3 for the level select screen.
				if (CurrLevelNo >= 1 && CurrLevelNo <= 15) {
						PlayerPrefs.SetInt ("level_select", 1);
				} else if (CurrLevelNo >= 16 && CurrLevelNo <= 30) {
						PlayerPrefs.SetInt ("level_select", 2);
				} else {
						PlayerPrefs.SetInt ("level_select", 3);
				}
				InitiateShader.Fade (Application.loadedLevelName, Color.black, 0.5f, "ComicStoryNew");
		}
    }

    public void ActivateCheckpoint()
    {
        savepoppu.volume = AudioManager.Applysfx;
        savepoppu.Play();
        Checkpoint_Activated = true;
    }

    public void ResetOnceAllow()
		{
				onceAllow = false;
		}
    private void OnGUI()
    {
    }

}
