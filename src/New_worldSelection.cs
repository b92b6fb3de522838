/*
 * Drives the main-menu scene. Start looks up every panel, button, label and animator by scene name
 * once, and the public methods are button handlers that slide panels with SpringPanel, fade
 * widgets with TweenAlpha and set Animator bools. The current screen is tracked in the static int
 * BackChange: each opening handler sets it, and the Escape key in Update, BackButton and
 * Store_Close read it to decide what to close and which state comes next. Update also polls
 * PlayerPrefs every frame to disable bought store items, lock unopened worlds and swap the mute
 * sprites. It copies the two sliders into static volumes used for each click sound, and static
 * methods record purchases and show prices.
 */
using UnityEngine;

public class New_worldSelection : MonoBehaviour {



    /// <summary>
    /// Assigned in Start, so it is unset until a menu instance has started.
    /// </summary>
    public static New_worldSelection instance;

    /// <summary>
    /// Card animators for the three worlds; their "enter" bool set to true brings the
    /// world-selection cards in, and false sends them away.
    /// </summary>
    private Animator World1;

    private Animator World2;

    private Animator World3;

    private Animator backAnim;

    private Animator PlayAnim;

    private Animator BlurAnim;

    private GameObject Settingbtn;

    private GameObject LevelBG;

    private GameObject soundSetng;

    private GameObject Achiv_Btn;

    private GameObject sound_Btn;

    private GameObject music_btn;

    private GameObject StorePage;

    private GameObject CartPage;

    private GameObject BuyStarspage;

    private GameObject Detail_page;

    private GameObject Info_Page;

    public UIToggle Musicon;

    public UIToggle Musicoff;

    public UIToggle Soundon;

    public UIToggle Soundoff;

    /// <summary>
    /// Raised when world selection opens, through PlayButton or by closing a store opened with Buy;
    /// only Start lowers it in this class.
    /// </summary>
    public bool WorldSelect;

    public bool Back;

    /// <summary>
    /// Mirrors the "mutebg" key. Update rewrites it from PlayerPrefs every frame, and Music_Toggle
    /// flips it and the key together, so the key is what persists.
    /// </summary>
    public bool Music_Btn;

    /// <summary>
    /// Mirrors the "mutesounds" key in the same way, through Sound_Toggle and the per-frame read in
    /// Update.
    /// </summary>
    public bool Sound_Btn;
                         
    /// <summary>
    /// Navigation state read by the Escape handler, BackButton and Store_Close. Values used here:
    /// -1 means one more Escape quits, 0 main menu, 1 a world's level grid, 2 sound panel, 3 store
    /// opened from the menu, 4 store opened with Buy, 5 achievement panel, 6 level detail page, 7
    /// world selection, 8 settings, 9 info and 10 a social-settings state. Start resets it to 0.
    /// </summary>
    public static int BackChange;

    /// <summary>
    /// Per-level button animators, fifteen per world. subL1 to subL15 map to scene objects Level_1
    /// to Level_15, subL21 to subL215 to Level_16 to Level_30, and subL31 to subL315 to Level_31 to
    /// Level_45. The digits after the world number are therefore not the scene level number; for
    /// example, subL210 is Level_25.
    /// </summary>
    private Animator subL1;

    private Animator subL2;

    private Animator subL3;

    private Animator subL4;

    private Animator subL5;

    private Animator subL6;

    private Animator subL7;

    private Animator subL8;

    private Animator subL9;

    private Animator subL10;

    private Animator subL11;

    private Animator subL12;

    private Animator subL13;

    private Animator subL14;

    private Animator subL15;

    private Animator subL21;

    private Animator subL22;

    private Animator subL23;

    private Animator subL24;

    private Animator subL25;

    private Animator subL26;

    private Animator subL27;

    private Animator subL28;

    private Animator subL29;

    private Animator subL210;

    private Animator subL211;

    private Animator subL212;

    private Animator subL213;

    private Animator subL214;

    private Animator subL215;

    private Animator subL31;

    private Animator subL32;

    private Animator subL33;

    private Animator subL34;

    private Animator subL35;

    private Animator subL36;

    private Animator subL37;

    private Animator subL38;

    private Animator subL39;

    private Animator subL310;

    private Animator subL311;

    private Animator subL312;

    private Animator subL313;

    private Animator subL314;

    private Animator subL315;

    public bool Play;

    public bool Settings;

    public bool Music;

    public bool Stage1;

    public bool Stage2;

    public bool Stage3;

    public bool Gallery;

    public bool yesB;

    public bool noB;
    
    public StorytomenuTest sttm = new StorytomenuTest();

    public bool Sound;

    public bool LB;

    /// <summary>
    /// When true, the Escape handler in Update does nothing at all, not even the click sound; Start
    /// clears it.
    /// </summary>
    public bool BackKey_Disable;

    private GameObject SoundBoy;

    private GameObject Quit_Page;

    private GameObject Setting_Page;

    private UISprite FbSprite_Social;

    private UIButton uiworld2;

    private UIButton uiworld3;

    public UILabel noti_text2;

    public UILabel noti_text3;

    /// <summary>
    /// Static label for the diamond total, taken from the same Tot_dimonds object as
    /// TotalDiaCountAnim. Static methods such as EnableDiamondCountTween write to it, so Start must
    /// have run first.
    /// </summary>
    public static UILabel Tot_Dimonds;

    private GameObject Achv_Reset;

    /// <summary>
    /// Start clears it only when gameplayGUIBtns.switchtoworld is 0; otherwise the earlier value
    /// carries into this scene, as statics outlive scene loads.
    /// </summary>
    public static bool switchworld;

    public static bool LederBordMainMenu;

    /// <summary>
    /// Raised by the matching watch-video handler just before the reward video is shown. Start
    /// resets Starvidoads2 and Starvidoads3 but not Dimondsvido_Ads.
    /// </summary>
    public static bool Starvidoads2;

    public static bool Starvidoads3;

    public static bool Dimondsvido_Ads;

    public GameObject totaldiam;

    public GameObject Layercolidr4fb;
    
    public UISlider sfxSlider;
    
    public UISlider musicSlider;
    
    /// <summary>
    /// Copied from sfxSlider every Update and used as the volume of each click played on SoundBoy.
    /// It is written to the "sfx" key only when settings close.
    /// </summary>
    public static float sfxVolume;
    
    public static float musicVolume;

    public StorytomenuTest Skp;

    private GameObject Achv_enable;

    private GameObject Play_enable;

    private GameObject Ledrbrd_enabled;

    private GameObject store_enabled;

    private GameObject Setting_Enabled;

    private GameObject world1_Enabled;

    private GameObject World2_Enabled;

    private GameObject World3_Enabled;

    /// <summary>
    /// Collider on the ColliderHide object; Layercolidr4fb points at the same object. Handlers
    /// enable it on each screen change, and Update turns it off once 0.5 seconds of frame time have
    /// built up in MultiBtn_Timer.
    /// </summary>
    private GameObject Multibtn_Enabled;

    /// <summary>
    /// Seconds counted while that collider is on, reset to 0 when Update turns it off. A handler
    /// that enables it again while it is still on does not restart the count.
    /// </summary>
    private float MultiBtn_Timer;

    private float Gettimeinsec;


    private UIButton ujjounlock;

    private UIButton Effernunlock;

    private UIButton allunlock;

    private UIButton removeadsunlock;


    public int Notification_idntify;

    public int previs_Noti;

    public int Notifi_forLevels;

    public int Notifi_for2days;

    public bool infoPageToggle;

    /// <summary>
    /// Cleared in Start and raised by Buy.
    /// </summary>
    public bool BuyBttn;

    public bool inappPriceOnce;

    public GameObject MenuTexture;

    public GameObject menuBtns;

    public GameObject BlurTexture;

    public GameObject Menu_Tex_rep;

    public GameObject infoBtn;

    private Animator menuBtnAnimator;

    private Animator menuBtnAnimator1;

    private Animator menuBtnAnimator2;

    /// <summary>
    /// Animator on the Tot_dimonds object; EnableDiamondCountTween fires its "Animate" trigger.
    /// </summary>
    public static Animator TotalDiaCountAnim;

    public System.DateTime whengamestarttime;

    public System.TimeSpan timediff;

    public System.TimeSpan timeSpan;
	
	




    // Use this for initialization
    private void Start()
    {
        // Published before anything else so that later code can reach the menu through instance
        // once Start has run.
        instance = this;

        // Clears the video flag that BackButton, the world handlers and Buy check, so a flag left
        // set earlier cannot block menu input.
        ChartboostDeathPit.isVideoPlaying = false;

        BackKey_Disable = false;
        // OneTim is zeroed here and set to 1 in the first LateUpdate, so it reads 0 only between
        // Start and the end of the first frame.
        PlayerPrefs.SetInt("OneTim", 0);
        SA_Singleton<AndroidGoogleAnalytics>.instance.StartTracking();

        BuyBttn = false;

        // TotalDiaCountAnim and Tot_Dimonds both come from Tot_dimonds. If GameObject.Find returns
        // null here, GetComponent throws, and the same holds for every lookup below.
        TotalDiaCountAnim = GameObject.Find("Tot_dimonds").GetComponent<Animator>();


        coillisiontest.setNotification = true;


        LocalNotification.once = false;

        totaldiam = GameObject.Find("TotalDiamonds");
        // A TweenAlpha duration of 0 hides the diamond total at once; PlayButton and Store fade it
        // back in.
        TweenAlpha.Begin(totaldiam, 0, 0);
        MenuTexture = GameObject.Find("Menu_Texture");
        Menu_Tex_rep = GameObject.Find("Menu_Texture_replace");

        // The replacement menu texture starts inactive at unit scale. PlayButton activates it, and
        // the opening handlers fade it to 1 while MenuTexture fades to 0.
        Menu_Tex_rep.transform.localScale = new Vector3(1, 1, 1);
        Menu_Tex_rep.SetActive(false);
        MenuTexture.SetActive(true);
        MenuTexture.transform.localScale = new Vector3(1, 1, 1);

        // The three button panels use the bool "Enter" with a capital E, unlike the world and
        // level animators' "enter"; Animator parameter names are case-sensitive.
        menuBtnAnimator = GameObject.Find("Menu_BtnPanel").GetComponent<Animator>();
        menuBtnAnimator1 = GameObject.Find("Menu_BtnPanel1").GetComponent<Animator>();
        menuBtnAnimator2 = GameObject.Find("Menu_BtnPanel2").GetComponent<Animator>();

        Info_Page = GameObject.Find("Info_Panel");
        // Springs the info panel to y 1500 so it starts out of view; info() brings it to y 0.
        SpringPanel.Begin(Info_Page, new Vector3(0, 1500, 0), 2);
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendView("Homepage");

        Tot_Dimonds = GameObject.Find("Tot_dimonds").GetComponent<UILabel>();
        // Store buttons for the world 2, world 3 and combined unlocks. Update disables each one
        // once its purchase keys read 1.
        ujjounlock = GameObject.Find("Store1/Unlock 2").GetComponent<UIButton>();
        Effernunlock = GameObject.Find("Unlock3").GetComponent<UIButton>();
        allunlock = GameObject.Find("Unlock 2&3").GetComponent<UIButton>();
        gameplayGUIBtns.Vidoad_stopBg = false;
        Starvidoads2 = false;
        Starvidoads3 = false;
        infoBtn = GameObject.Find("Info");

        // Multibtn_Enabled and Layercolidr4fb both refer to ColliderHide; its collider starts off.
        Multibtn_Enabled = GameObject.Find("ColliderHide");
        Multibtn_Enabled.GetComponent<Collider>().enabled = false;
        Layercolidr4fb = GameObject.Find("ColliderHide").gameObject;
        Layercolidr4fb.GetComponent<Collider>().enabled = false;
        PlayerPrefs.SetInt("Firsttimeplay", 1);
        Setting_Page = GameObject.Find("Stting").gameObject;
        BlurTexture = GameObject.Find("WinShield").gameObject;
        BlurTexture.SetActive(false);

        sfxSlider = GameObject.Find("SFX").GetComponent<UISlider>();
        musicSlider = GameObject.Find("Music").GetComponent<UISlider>();

        if(PlayerPrefs.GetInt("Firsttimeplay") != 1)
        {
            PlayerPrefs.SetFloat("sfx", 1);
            PlayerPrefs.SetFloat("music", 1);

            PlayerPrefs.SetInt("mutebg", 0);
            PlayerPrefs.SetInt("mutesounds", 0);

            sfxSlider.value = PlayerPrefs.GetFloat("sfx");
            musicSlider.value = PlayerPrefs.GetFloat("music");
        }

        // Both sliders load from the saved "sfx" and "music" keys. PlayerPrefs.GetFloat returns 0
        // for a missing key, so a device with no saved value starts both sliders at 0.
        sfxSlider.value = PlayerPrefs.GetFloat("sfx");
        musicSlider.value = PlayerPrefs.GetFloat("music");




        // Any nonzero switchtoworld leaves switchworld as it was.
        if (gameplayGUIBtns.switchtoworld == 0)
        {
            switchworld = false;
        }

        Quit_Page = GameObject.Find("Quit_Page").gameObject;
        Detail_page = GameObject.Find("Detail_Page").gameObject;
        SoundBoy = GameObject.Find("SoundObject");

        WorldSelect = false;

        // World card animators. The Level2 and Level3 objects also supply the UIButtons that
        // Update locks.
        World1 = GameObject.Find("Level1").GetComponent<Animator>();
        World2 = GameObject.Find("Level2").GetComponent<Animator>();
        World3 = GameObject.Find("Level3").GetComponent<Animator>();

        Achv_Reset = GameObject.Find("scroll_view_edited");

        backAnim = GameObject.Find("Back").GetComponent<Animator>();

        // The scene always opens in the main-menu state.
        BackChange = 0;

        // Skp gets its own new StorytomenuTest, a separate object from sttm.
        Skp = new StorytomenuTest();

        LevelBG = GameObject.Find("LevelBG_Texture");

        soundSetng = GameObject.Find("Sound_Panal");

        Achiv_Btn = GameObject.Find("Achievements_Sprite");

        music_btn = GameObject.Find("BG_Music");

        sound_Btn = GameObject.Find("BG_Sounds");

        StorePage = GameObject.Find("StorePage");

        CartPage = GameObject.Find("Store1");

        BuyStarspage = GameObject.Find("Store2");

        uiworld2 = GameObject.Find("Level2").GetComponent<UIButton>();

        uiworld3 = GameObject.Find("Level3").GetComponent<UIButton>();

        noti_text2 = GameObject.Find("Notification2").GetComponent<UILabel>();

        noti_text3 = GameObject.Find("Notification3").GetComponent<UILabel>();

		// Looks up all forty-five level buttons by name; the field note at subL1 gives how the
		// field digits map to Level_N.
		subL1 = GameObject.Find("Level_1").GetComponent<Animator>();
		subL2 = GameObject.Find("Level_2").GetComponent<Animator>();
		subL3 = GameObject.Find("Level_3").GetComponent<Animator>();
		subL4 = GameObject.Find("Level_4").GetComponent<Animator>();
		subL5 = GameObject.Find("Level_5").GetComponent<Animator>();
		subL6 = GameObject.Find("Level_6").GetComponent<Animator>();
		subL7 = GameObject.Find("Level_7").GetComponent<Animator>();
		subL8 = GameObject.Find("Level_8").GetComponent<Animator>();
		subL9 = GameObject.Find("Level_9").GetComponent<Animator>();
		subL10 = GameObject.Find("Level_10").GetComponent<Animator>();
		subL11 = GameObject.Find("Level_11").GetComponent<Animator>();
		subL12 = GameObject.Find("Level_12").GetComponent<Animator>();
		subL13 = GameObject.Find("Level_13").GetComponent<Animator>();
		subL14 = GameObject.Find("Level_14").GetComponent<Animator>();
		subL15 = GameObject.Find("Level_15").GetComponent<Animator>();

        subL21 = GameObject.Find("Level_16").GetComponent<Animator>();
        subL22 = GameObject.Find("Level_17").GetComponent<Animator>();
        subL23 = GameObject.Find("Level_18").GetComponent<Animator>();
        subL24 = GameObject.Find("Level_19").GetComponent<Animator>();
        subL25 = GameObject.Find("Level_20").GetComponent<Animator>();
        subL26 = GameObject.Find("Level_21").GetComponent<Animator>();
        subL27 = GameObject.Find("Level_22").GetComponent<Animator>();
        subL28 = GameObject.Find("Level_23").GetComponent<Animator>();
        subL29 = GameObject.Find("Level_24").GetComponent<Animator>();
        subL210 = GameObject.Find("Level_25").GetComponent<Animator>();
        subL211 = GameObject.Find("Level_26").GetComponent<Animator>();
        subL212 = GameObject.Find("Level_27").GetComponent<Animator>();
        subL213 = GameObject.Find("Level_28").GetComponent<Animator>();
        subL214 = GameObject.Find("Level_29").GetComponent<Animator>();
        subL215 = GameObject.Find("Level_30").GetComponent<Animator>();

        subL31 = GameObject.Find("Level_31").GetComponent<Animator>();
        subL32 = GameObject.Find("Level_32").GetComponent<Animator>();
        subL33 = GameObject.Find("Level_33").GetComponent<Animator>();
        subL34 = GameObject.Find("Level_34").GetComponent<Animator>();
        subL35 = GameObject.Find("Level_35").GetComponent<Animator>();
        subL36 = GameObject.Find("Level_36").GetComponent<Animator>();
        subL37 = GameObject.Find("Level_37").GetComponent<Animator>();
        subL38 = GameObject.Find("Level_38").GetComponent<Animator>();
        subL39 = GameObject.Find("Level_39").GetComponent<Animator>();
        subL310 = GameObject.Find("Level_40").GetComponent<Animator>();
        subL311 = GameObject.Find("Level_41").GetComponent<Animator>();
        subL312 = GameObject.Find("Level_42").GetComponent<Animator>();
        subL313 = GameObject.Find("Level_43").GetComponent<Animator>();
        subL314 = GameObject.Find("Level_44").GetComponent<Animator>();
        subL315 = GameObject.Find("Level_45").GetComponent<Animator>();

        FbSprite_Social = GameObject.Find("FaceBook").GetComponent<UISprite>();

        // Shows the saved diamond count; PlayerPrefs.GetInt gives 0 when Total_Diamond has never
        // been set.
        Tot_Dimonds.text = PlayerPrefs.GetInt("Total_Diamond").ToString();

    }

    // Update is called once per frame
    void Update()
    {
        // Pressing M refreshes the diamond label and plays its count animation.
        if(Input.GetKeyUp(KeyCode.M))
        {
            EnableDiamondCountTween();
        }

        // Once a world 2 purchase is recorded, the store button is disabled. The isEnabled check
        // avoids writing the property again on every frame.
        if (PlayerPrefs.GetInt("payToUnlockW2") == 1)
        {
           
            if (ujjounlock.isEnabled)
            {

                ujjounlock.isEnabled = false;
            }
        }

        if (PlayerPrefs.GetInt("payToUnlockW3") == 1)
        {

            if (Effernunlock.isEnabled)
            {

                Effernunlock.isEnabled = false;
            }
        }

        // The combined offer is disabled only when both world keys are 1, whether they came from
        // one purchase or two.
        if (PlayerPrefs.GetInt("payToUnlockW2") == 1 && PlayerPrefs.GetInt("payToUnlockW3") == 1)
        {
            

            if (allunlock.isEnabled)
            {

                allunlock.isEnabled = false;
            }
        }

        // Next30 is a one-shot request from gameplayGUIBtns. The menu opens world selection
        // through PlayButton, then clears the flag so the request runs once.
        if (gameplayGUIBtns.Next30)
        {
            PlayButton();
            gameplayGUIBtns.Next30 = false;
        }


        // Counts down the ColliderHide window: for example, at 60 frames per second it turns off
        // after about 30 frames.
        if (Multibtn_Enabled.GetComponent<Collider>().enabled == true)
        {

            MultiBtn_Timer += Time.deltaTime;
            if (MultiBtn_Timer >= 0.5f)
            {
                Multibtn_Enabled.GetComponent<Collider>().enabled = false;
                MultiBtn_Timer = 0;

            }
        }


        // The slider values are copied every frame, so clicks play at the current slider position
        // even before settings are saved.
        sfxVolume = sfxSlider.value;
        musicVolume = musicSlider.value;

        // While a world's openworld key is 0, its UIButton component stays disabled and its label
        // shows the star count from CollectStars; any other value enables it again.
        if (PlayerPrefs.GetInt("openworld2") == 0)
        {
            uiworld2.enabled = false;
            noti_text2.text = CollectStars.startocollect.ToString();
        }
        else
        {
            uiworld2.enabled = true;
        }

        if (PlayerPrefs.GetInt("openworld3") == 0)
        {
            uiworld3.enabled = false;
            noti_text3.text = CollectStars.startocollectw3.ToString();
        }
        else
        {
            uiworld3.enabled = true;
        }

        // "mutebg" drives Music_Btn and the sprite on the BG_Sounds object, while "mutesounds"
        // drives Sound_Btn and the BG_Music sprite. Both are re-read every frame, so a toggle
        // shows up on the next Update.
        if (PlayerPrefs.GetInt("mutebg") == 1)
        {
            Music_Btn = true;
            GameObject.Find("BG_Sounds").GetComponent<UISprite>().spriteName = "sound_off";
        }
        else
        {
            Music_Btn = false;
            GameObject.Find("BG_Sounds").GetComponent<UISprite>().spriteName = "sound_on";
        }

        if (PlayerPrefs.GetInt("mutesounds") == 1)
        {
            Sound_Btn = true;
            GameObject.Find("BG_Music").GetComponent<UISprite>().spriteName = "music_off";
        }
        else
        {
            Sound_Btn = false;
            GameObject.Find("BG_Music").GetComponent<UISprite>().spriteName = "music_on";
        }

        // Each Escape press runs exactly one branch: it closes the screen named by BackChange and
        // sets the next state.
        if (Input.GetKeyDown(KeyCode.Escape) && !BackKey_Disable)
        {
            SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
            SoundBoy.GetComponent<AudioSource>().Play();

            // Second press from the main menu: the state goes back to 0, then Application.Quit
            // runs, which the editor ignores.
            if (BackChange == -1)
            {
                BackChange = 0;
                Application.Quit();
            }
            else if (BackChange == 0)
            {
                // The first press from the main menu only arms quitting. For example, 0 becomes -1
                // on the first press, and the second press quits.
                BackChange = -1;
                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();
            }

            else if (BackChange == 1)
            {
                // From a level grid, the world cards come back, the level background springs to y
                // 1000 and all three grids exit, which leaves world selection (7). BackButton does
                // the same from state 1.
                World1.SetBool("enter", true);
                World2.SetBool("enter", true);
                World3.SetBool("enter", true);
                SpringPanel.Begin(LevelBG, new Vector3(-1.28f, 1000.0f, 0), 8);
                Sublevel1(false);
                Sublevel2(false);
                Sublevel3(false);

                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();

                BackChange = 7;
            }
            else if (BackChange == 2)
            {
                // The sound panel slides out along x and the Back animator exits, returning to the
                // main menu.
                SpringPanel.Begin(soundSetng, new Vector3(6401.46f, 0, 0), 8);
                BackChange = 0;
                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();
                backAnim.SetBool("enter", false);

            }
            else if (BackChange == 3)
            {

                // Closing a store opened from the menu slides the store up and re-activates both
                // store pages for the next opening. It also hides the blur and diamond total and
                // restores the menu panels and side buttons.
                SpringPanel.Begin(StorePage, new Vector3(0, 1200, 0), 3);
                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();
                CartPage.gameObject.SetActive(true);
                BuyStarspage.gameObject.SetActive(true);

                BlurTexture.SetActive(false);
                TweenAlpha.Begin(totaldiam, 0, 0);
                infoBtn.GetComponent<Collider>().enabled = true;
                TweenAlpha.Begin(infoBtn, 0, 1);
                TweenAlpha.Begin(music_btn, 0, 1);
                TweenAlpha.Begin(sound_Btn, 0, 1);

                menuBtnAnimator.SetBool("Enter", true);
                menuBtnAnimator1.SetBool("Enter", true);
                menuBtnAnimator2.SetBool("Enter", true);
                TweenAlpha.Begin(MenuTexture, 0.5f, 1.0f);
                TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 0.0f);

                

                BackChange = 0;
            }
            else if (BackChange == 4)
            {
                // Closing a store opened by Buy brings the world cards, diamond total and Back
                // button back, so the state becomes 7 rather than 0. Store_Close handles state 4
                // the same way.
                SpringPanel.Begin(StorePage, new Vector3(0, 1200, 0), 3);
                WorldSelect = true;
                backAnim.SetBool("enter", true);
                BackChange = 7;
                CartPage.gameObject.SetActive(true);
                BuyStarspage.gameObject.SetActive(true);
                TweenAlpha.Begin(totaldiam, 0.5f, 1f);
                World1.SetBool("enter", true);
                World2.SetBool("enter", true);
                World3.SetBool("enter", true);
                
            }
            else if (BackChange == 5)
            {
                // The achievement panel springs to y 1745.44 and the state returns to 0.
                SpringPanel.Begin(Achiv_Btn, new Vector3(0, 1745.44f, 0), 8);
                BackChange = 0;
                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();
            }
            else if (BackChange == 6)
            {
                // On the level detail page, this clears SubLevelButtons' detail flag, fades its
                // blur and springs the page away, landing back on the level grid (1).
                // DetailPage_Close does the same for the on-screen button.
                SubLevelButtons.Levlclk_detail = false;
                backAnim.SetBool("enter", true);
                TweenAlpha.Begin(SubLevelButtons.Blur, 0.5f, 0);
                SpringPanel.Begin(Detail_page, new Vector3(133, 1000, 0), 8);
                
                BackChange = 1;
            }

            else if (BackChange == 7)
            {
                // World selection back to the main menu, the reverse of PlayButton. It also opens
                // a new ColliderHide window.
                World1.SetBool("enter", false);
                World2.SetBool("enter", false);
                World3.SetBool("enter", false);

                backAnim.SetBool("enter", false);

				TweenAlpha.Begin(totaldiam, 0,0);

                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();

                BlurTexture.SetActive(false);
                infoBtn.GetComponent<Collider>().enabled = true;
                TweenAlpha.Begin(infoBtn, 0, 1);
                TweenAlpha.Begin(music_btn, 0, 1);
                TweenAlpha.Begin(sound_Btn, 0, 1);
                menuBtnAnimator.SetBool("Enter",true);
                menuBtnAnimator1.SetBool("Enter", true);
                menuBtnAnimator2.SetBool("Enter", true);
                TweenAlpha.Begin(MenuTexture, 0.5f, 1.0f);
                TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 0.0f);
                Multibtn_Enabled.GetComponent<Collider>().enabled = true;

                BackChange = 0;
            }

            else if (BackChange == 8)
            {
                // Closing settings with Escape also saves both slider values, as Close_Setting
                // does.
                SpringPanel.Begin(Setting_Page, new Vector3(0, 1200, 0), 2);
                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();
                PlayerPrefs.SetFloat("sfx", sfxVolume);
                PlayerPrefs.SetFloat("music", musicVolume);

                BlurTexture.SetActive(false);
                infoBtn.GetComponent<Collider>().enabled = true;
                TweenAlpha.Begin(infoBtn, 0, 1);
                TweenAlpha.Begin(music_btn, 0, 1);
                TweenAlpha.Begin(sound_Btn, 0, 1);
                menuBtnAnimator.SetBool("Enter", true);
                menuBtnAnimator1.SetBool("Enter", true);
                menuBtnAnimator2.SetBool("Enter", true);
                TweenAlpha.Begin(MenuTexture, 0.5f, 1.0f);
                TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 0.0f);

                BackChange = 0;

            }
            else if (BackChange == 9)
            {
                // The info page springs back to y 1500 and the menu widgets return. BackButton's
                // state 9 branch additionally clears IsSettings and moves the Achv_Reset scroll
                // view.
                SpringPanel.Begin(Info_Page, new Vector3(0, 1500, 0), 8);
                backAnim.SetBool("enter", false);
                BlurTexture.SetActive(false);
                infoBtn.GetComponent<Collider>().enabled = true;
                TweenAlpha.Begin(infoBtn, 0, 1);
                TweenAlpha.Begin(music_btn, 0, 1);
                TweenAlpha.Begin(sound_Btn, 0, 1);
                menuBtnAnimator.SetBool("Enter", true);
                menuBtnAnimator1.SetBool("Enter", true);
                menuBtnAnimator2.SetBool("Enter", true);
                TweenAlpha.Begin(MenuTexture, 0.5f, 1.0f);
                TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 0.0f);

                BackChange = 0;

            }
            else if (BackChange == 10)
            {
                // State 10 only clears SocialNew_Menu's IsSettings and returns to 0; no panel
                // moves.
                BackChange = 0;
                SocialNew_Menu.instance.IsSettings = false;
            }

        }

    }

    void LateUpdate()
    {
        if (SA_Singleton<SPFacebook>.instance.IsLoggedIn)
        {
            FbSprite_Social.spriteName = "FaceBook";
        }
        else
        {
            FbSprite_Social.spriteName = "FaceBook";
        }


        // Sets OneTim to 1 on the first LateUpdate after Start; later frames find it already at 1
        // and skip the write.
        if (PlayerPrefs.GetInt("OneTim") == 0)
        {
            PlayerPrefs.SetInt("OneTim", 1);
        }
    }

    /// <summary>
    /// Opens world selection from the main menu. It hides the menu panels and side buttons, shows
    /// the blur at 0.75 alpha and the diamond total, brings in the three world cards and sets
    /// BackChange to 7. Escape and BackButton in state 7 undo it.
    /// </summary>
    public void PlayButton()
    {
        // The replacement texture must be active for its fade to 1 to be seen.
        Menu_Tex_rep.SetActive(true);
        BlurTexture.SetActive(true);
        menuBtnAnimator.SetBool("Enter", false);
        menuBtnAnimator1.SetBool("Enter", false);
        menuBtnAnimator2.SetBool("Enter", false);
        TweenAlpha.Begin(MenuTexture, 0.5f, 0.0f);
        TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 1.0f);
        // Alpha is set directly after activation, so each opening starts the blur at 0.75.
        BlurTexture.GetComponent<UITexture>().alpha = 0.75f;
        SocialNew_Menu.instance.IsSettings = false;
        infoBtn.GetComponent<Collider>().enabled = false;
        TweenAlpha.Begin(infoBtn, 0, 0);
        TweenAlpha.Begin(music_btn, 0, 0);
        TweenAlpha.Begin(sound_Btn, 0, 0);
        Multibtn_Enabled.GetComponent<Collider>().enabled = true;


			 WorldSelect = true;
        backAnim.SetBool("enter", true);
        BackChange = 7;
        TweenAlpha.Begin(totaldiam, 0, 1f);
        // Rewrites the label from PlayerPrefs, so a total changed while the label was hidden shows
        // correctly.
        Tot_Dimonds.text = PlayerPrefs.GetInt("Total_Diamond").ToString();
        World1.SetBool("enter", true);
        World2.SetBool("enter", true);
        World3.SetBool("enter", true);
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
        gameplayGUIBtns.Switch_Home = false;
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("play", "play_Clicked", "player in Maimenu");
    }

    /// <summary>
    /// On-screen Back handler, ignored while ChartboostDeathPit reports a video playing. States 7,
    /// 1, 2 and 9 end as the matching Escape branches do, and each also opens a ColliderHide
    /// window; in any other state it does nothing.
    /// </summary>
    public void BackButton()
    {
        if (!ChartboostDeathPit.isVideoPlaying)
        {

            if (BackChange == 7)
            {
                BlurTexture.SetActive(false);
                infoBtn.GetComponent<Collider>().enabled = true;
                TweenAlpha.Begin(infoBtn, 0, 1);
                TweenAlpha.Begin(music_btn, 0, 1);
                TweenAlpha.Begin(sound_Btn, 0, 1);
                menuBtnAnimator.SetBool("Enter", true);
                menuBtnAnimator1.SetBool("Enter", true);
                menuBtnAnimator2.SetBool("Enter", true);

                TweenAlpha.Begin(totaldiam, 0, 0);
                TweenAlpha.Begin(MenuTexture, 0.5f, 1f);
                TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 0.0f);
                World1.SetBool("enter", false);
                World2.SetBool("enter", false);
                World3.SetBool("enter", false);
                backAnim.SetBool("enter", false);
                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();
                BackChange = 0;
                Multibtn_Enabled.GetComponent<Collider>().enabled = true;
            }
            else if (BackChange == 1)
            {
                World1.SetBool("enter", true);
                World2.SetBool("enter", true);
                World3.SetBool("enter", true);
                SpringPanel.Begin(LevelBG, new Vector3(-1.28f, 1000.0f, 0), 8);
                Sublevel1(false);
                Sublevel2(false);
                Sublevel3(false);

                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();

                BackChange = 7;
                Multibtn_Enabled.GetComponent<Collider>().enabled = true;
            }
            else if (BackChange == 2)
            {
                SpringPanel.Begin(soundSetng, new Vector3(6401.46f, 0, 0), 8);
                BackChange = 0;
                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();
                backAnim.SetBool("enter", false);
                Multibtn_Enabled.GetComponent<Collider>().enabled = true;
            }

            else if (BackChange == 9)
            {


                // Closing info here also clears IsSettings and springs the Achv_Reset scroll view
                // back to y 111.
                TweenAlpha.Begin(infoBtn, 0, 1);
                backAnim.SetBool("enter", false);
                Multibtn_Enabled.GetComponent<Collider>().enabled = true;
                SpringPanel.Begin(Info_Page, new Vector3(0, 1500, 0), 2);
                BlurTexture.SetActive(false);
                TweenAlpha.Begin(music_btn, 0, 1);
                TweenAlpha.Begin(sound_Btn, 0, 1);
                menuBtnAnimator.SetBool("Enter", true);
                menuBtnAnimator1.SetBool("Enter", true);
                menuBtnAnimator2.SetBool("Enter", true);
                TweenAlpha.Begin(MenuTexture, 0.5f, 1.0f);
                TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 0.0f);
                infoBtn.GetComponent<Collider>().enabled = true;
                SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
                SoundBoy.GetComponent<AudioSource>().Play();

                BackChange = 0;
                SocialNew_Menu.instance.IsSettings = false;
                SpringPanel.Begin(Achv_Reset, new Vector3(0, 111, 0), 8);
            }
        }
    }
    /// <summary>
    /// Opens world 1's level grid: the world cards exit, its fifteen level buttons enter, and
    /// BackChange becomes 1 so Back returns to world selection. It is ignored while a video plays.
    /// </summary>
    public void FirstWorld()
    {
        if (!ChartboostDeathPit.isVideoPlaying)
        {
            Multibtn_Enabled.GetComponent<Collider>().enabled = true;
            BackChange = 1;
            World1.SetBool("enter", false);
            World2.SetBool("enter", false);
            World3.SetBool("enter", false);
            Sublevel1(true);
            SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
            SoundBoy.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Same as FirstWorld but brings in world 2's grid.
    /// </summary>
    public void SecondWorld()
    {
        if (!ChartboostDeathPit.isVideoPlaying)
        {
            Multibtn_Enabled.GetComponent<Collider>().enabled = true;
            BackChange = 1;
            World1.SetBool("enter", false);
            World2.SetBool("enter", false);
            World3.SetBool("enter", false);
            Sublevel2(true);
            SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
            SoundBoy.GetComponent<AudioSource>().Play();

            Debug.Log("onclick ");
        }
    }
    /// <summary>
    /// Same as FirstWorld but brings in world 3's grid.
    /// </summary>
    public void ThirdWorld()
    {
        if (!ChartboostDeathPit.isVideoPlaying)
        {
            Multibtn_Enabled.GetComponent<Collider>().enabled = true;
            BackChange = 1;
            World1.SetBool("enter", false);
            World2.SetBool("enter", false);
            World3.SetBool("enter", false);
            SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
            SoundBoy.GetComponent<AudioSource>().Play();
            Sublevel3(true);
        }
    }

    /// <summary>
    /// Flips the "mutesounds" key through Sound_Toggle, then plays a click at the current sfx
    /// volume.
    /// </summary>
    public void Musi_Off()
    {
        Sound_Toggle();
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }


    /// <summary>
    /// Flips Music_Btn and writes 1 or 0 to "mutebg" to match. Update reads the key back every
    /// frame.
    /// </summary>
    void Music_Toggle()
    {
        if (Music_Btn == false)
        {
            PlayerPrefs.SetInt("mutebg", 1);
            Music_Btn = true;
        }
        else
        {
            PlayerPrefs.SetInt("mutebg", 0);
            Music_Btn = false;
        }
    }


    /// <summary>
    /// Flips the "mutebg" key through Music_Toggle, then plays a click.
    /// </summary>
    public void Sound_Off()
    {
        Music_Toggle();
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Flips Sound_Btn and writes the matching 1 or 0 to "mutesounds".
    /// </summary>
    public void Sound_Toggle()
    {
        if (Sound_Btn == false)
        {
            PlayerPrefs.SetInt("mutesounds", 1);
            Sound_Btn = true;
        }
        else
        {
            PlayerPrefs.SetInt("mutesounds", 0);
            Sound_Btn = false;
        }
    }


    /// <summary>
    /// Connects to the play service, then shows the achievements screen, both through
    /// DeathPitPlayServiceNew.Instances; BackChange is left unchanged.
    /// </summary>
    public void AchievementBtn()
    {
        SocialNew_Menu.instance.IsSettings = false;
        Multibtn_Enabled.GetComponent<Collider>().enabled = true;
        gameplayGUIBtns.Switch_Home = false;
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();

        DeathPitPlayServiceNew.Instances.ConncetButtonPress();
        DeathPitPlayServiceNew.Instances.showAchievementsUI();
    }

    public void close_Achievement()
    {
        // Places the achievements scroll view at x -6, y 111 directly, without a spring.
        Achv_Reset.gameObject.transform.localPosition = new Vector3(-6f, 111, 0);
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Opens the store from the main menu. Prices are refreshed first, the menu widgets are hidden
    /// and StorePage springs to the origin. BackChange 3 makes Escape and Store_Close restore the
    /// main menu.
    /// </summary>
    public void Store()
    {

        ShowPrices();
        BlurTexture.SetActive(true);
        BlurTexture.GetComponent<UITexture>().alpha = 0.75f;
        SocialNew_Menu.instance.IsSettings = false;
        TweenAlpha.Begin(totaldiam, 0, 1);
        infoBtn.GetComponent<Collider>().enabled = false;
        TweenAlpha.Begin(infoBtn, 0, 0);
        TweenAlpha.Begin(music_btn, 0, 0);
        TweenAlpha.Begin(sound_Btn, 0, 0);
        menuBtnAnimator.SetBool("Enter", false);
        menuBtnAnimator1.SetBool("Enter", false);
        menuBtnAnimator2.SetBool("Enter", false);
        TweenAlpha.Begin(MenuTexture, 0.5f, 0.0f);
        TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 1.0f);
        SocialNew_Menu.instance.IsSettings = false;
        Multibtn_Enabled.GetComponent<Collider>().enabled = true;
        gameplayGUIBtns.Switch_Home = false;
        SpringPanel.Begin(StorePage, new Vector3(0f, 0, 0), 4);
        BackChange = 3;
        // Only the cart side is visible when the store opens; the close paths re-activate both
        // pages.
        BuyStarspage.gameObject.SetActive(false);
        TweenAlpha.Begin(totaldiam, 0.5f, 1f);
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }
   
    /// <summary>
    /// Switches the store to its cart page; FreeStars switches to the other page. Neither one
    /// changes BackChange.
    /// </summary>
    public void cart()
    {
        CartPage.gameObject.SetActive(true);
        BuyStarspage.gameObject.SetActive(false);
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }

    public void FreeStars()
    {
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
        CartPage.gameObject.SetActive(false);
        BuyStarspage.gameObject.SetActive(true);

    }

    /// <summary>
    /// Store close button. The blur is hidden and a ColliderHide window opens in every state.
    /// States 3 and 4 then act as the matching Escape branches, with 3 ending at 0 and 4 at 7; in
    /// other states the store does not move.
    /// </summary>
    public void Store_Close()
    {
        BlurTexture.SetActive(false);
        Multibtn_Enabled.GetComponent<Collider>().enabled = true;

        if (BackChange == 3)
        {
            SpringPanel.Begin(StorePage, new Vector3(0, 1200, 0), 8);
            SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
            SoundBoy.GetComponent<AudioSource>().Play();
            CartPage.gameObject.SetActive(true);
            BuyStarspage.gameObject.SetActive(true);
            infoBtn.GetComponent<Collider>().enabled = true;
            TweenAlpha.Begin(infoBtn, 0, 1);
            TweenAlpha.Begin(music_btn, 0, 1);
            TweenAlpha.Begin(sound_Btn, 0, 1);
            TweenAlpha.Begin(totaldiam, 0, 0);
            menuBtnAnimator.SetBool("Enter", true);
            menuBtnAnimator1.SetBool("Enter", true);
            menuBtnAnimator2.SetBool("Enter", true);
            TweenAlpha.Begin(MenuTexture, 0.5f, 1.0f);
            TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 0.0f);

            BackChange = 0;
        }
        else if (BackChange == 4)
        {
            SpringPanel.Begin(StorePage, new Vector3(0, 1200, 0), 2);
            WorldSelect = true;
            backAnim.SetBool("enter", true);
            BackChange = 7;
            CartPage.gameObject.SetActive(true);
            BuyStarspage.gameObject.SetActive(true);
			TweenAlpha.Begin(totaldiam, 0.5f, 1f);
            World1.SetBool("enter", true);
            World2.SetBool("enter", true);
            World3.SetBool("enter", true);
            SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
            SoundBoy.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Opens the store from world selection. The world cards and Back exit, the stars page is
    /// hidden, and BackChange becomes 4 so closing returns to world selection. It is ignored while
    /// a video plays.
    /// </summary>
    public void Buy()
    {
        if (!ChartboostDeathPit.isVideoPlaying)
        {
            BuyBttn = true;
            SpringPanel.Begin(StorePage, new Vector3(0, 0, 0), 4);
            BuyStarspage.gameObject.SetActive(false);
            SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
            SoundBoy.GetComponent<AudioSource>().Play();
            BackChange = 4;
            World1.SetBool("enter", false);
            World2.SetBool("enter", false);
            World3.SetBool("enter", false);
            backAnim.SetBool("enter", false);
        }

    }

    /// <summary>
    /// Button form of the Escape branch for state 6: it returns to the level grid (state 1) and
    /// springs the detail page to y 1000.
    /// </summary>
    public void DetailPage_Close()
    {
        SubLevelButtons.Levlclk_detail = false;
        backAnim.SetBool("enter", true);
        TweenAlpha.Begin(SubLevelButtons.Blur, 0.5f, 0);
        BackChange = 1;
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
        SpringPanel.Begin(Detail_page, new Vector3(133, 1000, 0), 8);
    }

	/// <summary>
	/// Sets "enter" on all fifteen world 1 level animators and plays a click. True brings the grid
	/// in and false sends it away.
	/// </summary>
	public void Sublevel1(bool enter)
	{
		subL1.SetBool("enter",enter);

		subL2.SetBool ("enter",enter);

		subL3.SetBool ("enter",enter);

        subL4.SetBool("enter", enter);

        subL5.SetBool("enter", enter);

        subL6.SetBool("enter", enter);

        subL7.SetBool("enter", enter);

        subL8.SetBool("enter", enter);

        subL9.SetBool("enter", enter);

        subL10.SetBool("enter", enter);

        subL11.SetBool("enter", enter);

        subL12.SetBool("enter", enter);

        subL13.SetBool("enter", enter);

        subL14.SetBool("enter", enter);

        subL15.SetBool("enter", enter);




        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
	}
		/// <summary>
		/// Same for world 2's animators (Level_16 to Level_30), with the click played before the
		/// bools are set.
		/// </summary>
		public void Sublevel2(bool enter)
		{
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
        subL21.SetBool("enter", enter);

        subL22.SetBool("enter", enter);

        subL23.SetBool("enter", enter);

        subL24.SetBool("enter", enter);

        subL25.SetBool("enter", enter);

        subL26.SetBool("enter", enter);

        subL27.SetBool("enter", enter);

        subL28.SetBool("enter", enter);

        subL29.SetBool("enter", enter);

        subL210.SetBool("enter", enter);

        subL211.SetBool("enter", enter);

        subL212.SetBool("enter", enter);

        subL213.SetBool("enter", enter);

        subL214.SetBool("enter", enter);

        subL215.SetBool("enter", enter);

    }

		/// <summary>
		/// Same for world 3's animators (Level_31 to Level_45), with the click first.
		/// </summary>
		public void Sublevel3(bool enter)
		{
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
        subL31.SetBool("enter", enter);

        subL32.SetBool("enter", enter);

        subL33.SetBool("enter", enter);

        subL34.SetBool("enter", enter);

        subL35.SetBool("enter", enter);

        subL36.SetBool("enter", enter);

        subL37.SetBool("enter", enter);

        subL38.SetBool("enter", enter);

        subL39.SetBool("enter", enter);

        subL310.SetBool("enter", enter);

        subL311.SetBool("enter", enter);

        subL312.SetBool("enter", enter);

        subL313.SetBool("enter", enter);

        subL314.SetBool("enter", enter);

        subL315.SetBool("enter", enter);
    }

		/// <summary>
		/// Confirm button of the quit page; it calls Application.Quit, which the editor ignores.
		/// </summary>
		public void Quit_Yes()
		{
			Application.Quit ();
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }

		/// <summary>
		/// Springs the quit page up to y 1000 and fades SubLevelButtons' blur to 0. BackChange is
		/// not changed.
		/// </summary>
		public void Quit_No()
		{
			SpringPanel.Begin (Quit_Page, new Vector3 (131.93f, 1000f, 0f ), 8);
			TweenAlpha.Begin(SubLevelButtons.Blur, 0.5f, 0);
            SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
            SoundBoy.GetComponent<AudioSource>().Play();
        }

		/// <summary>
		/// Raises the static LederBordMainMenu, then connects and shows the leaderboards through
		/// DeathPitPlayServiceNew.Instances.
		/// </summary>
		public void LeadrBord()
		{
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
        LederBordMainMenu = true;
        DeathPitPlayServiceNew.Instances.ConncetButtonPress();
        DeathPitPlayServiceNew.Instances.showLeaderBoardsUI();
    }

    /// <summary>
    /// Plays a click and starts FacebookShare's login.
    /// </summary>
    public void Facebook()
    {
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
        FacebookShare.instance.FBLogin();
    }


    /// <summary>
    /// Plays a click and starts FacebookShare's menu share.
    /// </summary>
    public void FBinMenu()
    {
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
        FacebookShare.instance.ShareonFbMenu();
    }

    /// <summary>
    /// Opens settings with the same menu hiding as Store and springs Setting_Page to y -1146.01.
    /// BackChange 8 makes Escape or Close_Setting restore the menu and save the sliders.
    /// </summary>
    public void settings()
    {
        BlurTexture.SetActive(true);
        BlurTexture.GetComponent<UITexture>().alpha = 0.75f;
        SocialNew_Menu.instance.IsSettings = false;
        infoBtn.GetComponent<Collider>().enabled = false;
        TweenAlpha.Begin(infoBtn, 0, 0);
        TweenAlpha.Begin(music_btn, 0, 0);
        TweenAlpha.Begin(sound_Btn, 0, 0);
        menuBtnAnimator.SetBool("Enter", false);
        menuBtnAnimator1.SetBool("Enter", false);
        menuBtnAnimator2.SetBool("Enter", false);
        TweenAlpha.Begin(MenuTexture, 0.5f, 0.0f);
        TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 1.0f);
        Multibtn_Enabled.GetComponent<Collider>().enabled = true;
        SocialNew_Menu.instance.IsSettings = false;
        gameplayGUIBtns.Switch_Home = false;
        BackChange = 8;
        SpringPanel.Begin(Setting_Page, new Vector3(0, -1146.01f, 0), 4);
        // This click's volume is the music slider minus Fader.alpha rather than sfxVolume. For
        // example, with the slider at 1 and Fader.alpha at 0.25, it plays at 0.75.
        SoundBoy.GetComponent<AudioSource>().volume = musicVolume - Fader.alpha ;
        SoundBoy.GetComponent<AudioSource>().Play();
      
    }

    /// <summary>
    /// Reverse of settings(): restores the menu widgets, springs the page up to y 1200 and returns
    /// to state 0.
    /// </summary>
    public void Close_Setting()
    {
        BlurTexture.SetActive(false);
        infoBtn.GetComponent<Collider>().enabled = true;
        TweenAlpha.Begin(infoBtn, 0, 1);
        TweenAlpha.Begin(music_btn, 0, 1);
        TweenAlpha.Begin(sound_Btn, 0, 1);
        menuBtnAnimator.SetBool("Enter", true);
        menuBtnAnimator1.SetBool("Enter", true);
        menuBtnAnimator2.SetBool("Enter", true);
        TweenAlpha.Begin(MenuTexture, 0.5f, 1.0f);
        TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 0.0f);
        SpringPanel.Begin(Setting_Page, new Vector3(0, 1200, 0), 2);
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();

        BackChange = 0;
        
        // Slider values are saved when settings close, here or by the back key (the BackChange
        // == 8 branch in Update).
        PlayerPrefs.SetFloat("sfx", sfxVolume);
        PlayerPrefs.SetFloat("music", musicVolume);
    }

    /// <summary>
    /// Raises Starvidoads2, asks ChartboostDeathPit to show the star reward video and cache the
    /// next one, then logs an analytics event. The world 3 variant differs only in its flag and
    /// event label.
    /// </summary>
    public void watchvideoforstars2wrld()
    {
        Starvidoads2 = true;
        ChartboostDeathPit.Instance.ShowRewardVideoAd_Forstars();
        ChartboostDeathPit.Instance.CacheRewardVideoAd_Forstars();
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization ", " Watch Video Button Clicked", "Free Star for 2nd World");
    }

    public void watchvideoforstars3wrld()
    {
        Starvidoads3 = true;
        ChartboostDeathPit.Instance.ShowRewardVideoAd_Forstars();
        ChartboostDeathPit.Instance.CacheRewardVideoAd_Forstars();
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization", " Watch Video Button Clicked", "Free Star for 3nd World");
    }


    /// <summary>
    /// Same pattern for diamonds: it raises Dimondsvido_Ads, opens a ColliderHide window, then
    /// shows and caches the in-menu diamond video.
    /// </summary>
    public void Watchvido4diamonds()
    {
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
        Dimondsvido_Ads = true;
        Multibtn_Enabled.GetComponent<Collider>().enabled = true;
        ChartboostDeathPit.Instance.ShowRewardVideoAd_ForDiamonds_InMenu();
        ChartboostDeathPit.Instance.CacheRewardVideoAd_ForDiamonds_InMenu();
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization", " Watch Video Button Clicked", "Free Diamond in CartPage in Menu");
    }

    /// <summary>
    /// Opens the info page at y 0 with the blur on and the menu hidden, and sets BackChange to 9.
    /// The info button fades out over 0.9 seconds, but its collider turns off at once.
    /// </summary>
    public void info()
    {
        backAnim.SetBool("enter", true);
        Multibtn_Enabled.GetComponent<Collider>().enabled = true;
        SpringPanel.Begin(Info_Page, new Vector3(0, 0, 0), 4);
        BlurTexture.SetActive(true);
        BlurTexture.GetComponent<UITexture>().alpha = 0.75f;
        SocialNew_Menu.instance.IsSettings = false;
        TweenAlpha.Begin(music_btn, 0, 0);
        TweenAlpha.Begin(sound_Btn, 0, 0);
        TweenAlpha.Begin(Menu_Tex_rep, 1.5f, 1.0f);
        menuBtnAnimator.SetBool("Enter", false);
        menuBtnAnimator1.SetBool("Enter", false);
        menuBtnAnimator2.SetBool("Enter", false);
        TweenAlpha.Begin(MenuTexture, 0.5f, 0.0f);
        TweenAlpha.Begin(infoBtn, 0.9f, 0);
        infoBtn.GetComponent<Collider>().enabled = false;
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
        BackChange = 9;


    }

    public void info_Close()
    {
    }
    	/// <summary>
    	/// Static result of the world 2 purchase. It stores payToUnlockW2 = 1, which Update turns
    	/// into a disabled store button, and clears SubLevelButtons.instance.locked.
    	/// </summary>
    	public static void Unlock_Ujjo()
		{
			PlayerPrefs.SetInt ("payToUnlockW2", 1);
			SubLevelButtons.instance.locked = false;
		}

		/// <summary>
		/// Same for world 3 through payToUnlockW3.
		/// </summary>
		public static void Unlock_Effern()
		{
			PlayerPrefs.SetInt ("payToUnlockW3", 1);
			SubLevelButtons.instance.locked = false;
		}

		/// <summary>
		/// Sets both world keys, so Update disables the single-world buttons and the combined
		/// button too.
		/// </summary>
		public static void Unlock_all()
		{
			PlayerPrefs.SetInt ("payToUnlockW2", 1);
			PlayerPrefs.SetInt ("payToUnlockW3", 1);
			SubLevelButtons.instance.locked = false;
		}

		/// <summary>
		/// Only sets gameplayGUIBtns.No_Ads; nothing is written to PlayerPrefs here.
		/// </summary>
		public static  void RemoveAds()
		{
			gameplayGUIBtns.No_Ads = true;
		}

		/// <summary>
		/// Adds 1000 diamonds under "Total_Diamond" and pushes the save to the cloud.
		/// </summary>
		public static void BuyDimonds()
		{
			// Worked example: a saved total of 250 becomes 1250, and a missing key reads as 0,
			// giving 1000. Tot_Dimonds is not refreshed here; EnableDiamondCountTween or
			// PlayButton does that.
			int Tot_Diamond = PlayerPrefs.GetInt ("Total_Diamond");
			Tot_Diamond += 1000;
			PlayerPrefs.SetInt ("Total_Diamond", Tot_Diamond);
			CloudSaveNew.Instance.DirectSaveToCloud ();
		}

    /// <summary>
    /// Store purchase buttons: each starts its purchase through DeathPit_GamePlay.instance, logs an
    /// analytics event and plays a click. None writes PlayerPrefs itself.
    /// </summary>
    public void Removeads_Btn()
    {
        DeathPit_GamePlay.instance.RemoveAds_Buy();
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Remove_Ads", "Button Tap", "Remove_ads Inapp purchased");
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }
    public void Buydimonds_btn()
    {
        DeathPit_GamePlay.instance.Diamonds_Buy();
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization", "Buy Diamonds Button Clicked", "Buy_diamonds from Cart Purchased");
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }

    public void unlockujjo_btn()
    {
       
        DeathPit_GamePlay.instance.Unlock_Ujjo_Buy();
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent(" Monetization ", " Unlock Ujjo Button Clicked", "Ujjo Purchase");
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }
    public void unlockEffern()
    {
       
        DeathPit_GamePlay.instance.Unlock_Effern_Buy();
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization ", "Unlock Effern Button Clicked", " Effern  Purchased");
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }
    public void unlockall_Btn()
    {
      
        DeathPit_GamePlay.instance.UnlockAllBuy();
        SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization ", " Unlock Ujjo and Effern Button Clicked", " Unlock Ujjo and Effern Purchased");
        SoundBoy.GetComponent<AudioSource>().volume = sfxVolume;
        SoundBoy.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Fills the five price labels, using the string saved under each product key when HasKey finds
    /// it and a fixed default text otherwise. GameObject.Find only sees active objects, so the
    /// labels must be active when this runs; Store calls it on opening.
    /// </summary>
    public static void ShowPrices()
    {
        if (!PlayerPrefs.HasKey("diamonds_1000"))
        {
            GameObject.Find("buydimond_Lbl").GetComponent<UILabel>().text = "Rs.120";
        }
        else
        {
            GameObject.Find("buydimond_Lbl").GetComponent<UILabel>().text = PlayerPrefs.GetString("diamonds_1000");
        }

        if (!PlayerPrefs.HasKey("remove_ads"))
        {
            GameObject.Find("Removead_Lbl").GetComponent<UILabel>().text = "Rs.60";
        }
        else
        {
            GameObject.Find("Removead_Lbl").GetComponent<UILabel>().text = PlayerPrefs.GetString("remove_ads");
        }

        if (!PlayerPrefs.HasKey("unlock_effern"))
        {
            GameObject.Find("Buyeffern_Lbl").GetComponent<UILabel>().text = "Rs.120";
        }
        else
        {
            GameObject.Find("Buyeffern_Lbl").GetComponent<UILabel>().text = PlayerPrefs.GetString("unlock_effern");
        }

        if (!PlayerPrefs.HasKey("unlock_ujjo"))
        {
            GameObject.Find("Buyujjo_Lbl").GetComponent<UILabel>().text = "Rs.120";
        }
        else
        {
            GameObject.Find("Buyujjo_Lbl").GetComponent<UILabel>().text = PlayerPrefs.GetString("unlock_ujjo");
        }

        if (!PlayerPrefs.HasKey("unlock_ujjo_effern"))
        {
            GameObject.Find("Unlockall_Lbl").GetComponent<UILabel>().text = "Rs.180";
        }
        else
        {
            GameObject.Find("Unlockall_Lbl").GetComponent<UILabel>().text = PlayerPrefs.GetString("unlock_ujjo_effern");
        }

    }

		/// <summary>
		/// Plays no click and changes no menu state.
		/// </summary>
		public void OpenPrivacyPolicy()
		{
			//open a webpage in the browser
			Application.OpenURL ("http://www.gamestudio.example/privacy-policy");
		}

	public void OpenEula()
    {
        //open a webpage in the browser
        Application.OpenURL("http://www.gamestudio.example/eula");
    }

    public void OpenSupport()
    {
        //open a webpage in the browser
        Application.OpenURL("http://www.gamestudio.example/support");
    }

    /// <summary>
    /// Static, so it relies on Start having filled Tot_Dimonds and TotalDiaCountAnim. It rewrites
    /// the label from Total_Diamond and then fires the Animate trigger.
    /// </summary>
    public static void EnableDiamondCountTween()
    {
			Tot_Dimonds.text = PlayerPrefs.GetInt("Total_Diamond").ToString();
        TotalDiaCountAnim.SetTrigger("Animate");
    }

    private void OnGUI()
    {
    }
}
