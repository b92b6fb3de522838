/*
 * Drives one level button on the level-select screen, one instance per Level_N object. Start
 * caches the shared scene objects and calls LevelStatusDecide. That method builds this level's
 * PlayerPrefs star keys from loadLevel, unlocks the button when the level is at most one past
 * totalLevelPlayed, and shows or hides the lock and star sprites. Update later unlocks levels 16
 * to 30 or 31 to 45 once the matching purchase flag is 1. OnClick records the level in the static
 * load_level and slides the detail page in, and Ok then resets the per-run PlayerPrefs and fades
 * to the scene Level_N.
 */
using UnityEngine;

public class SubLevelButtons : MonoBehaviour {
    public static SubLevelButtons instance;
    public string loadLevelName;
    public int loadLevel;
    public int totalLevelPlayed;
    public int starCollected;
    public bool islevel1;
    public bool onceCheck;
    public bool locked = true;
    public string totalStar;
    public string star1;
    public string star2;
    public string star3;
    public UISprite uis;
    public UIButton uibutton;
    private GameObject DetailedPage;
    public static GameObject Blur;
    public static bool Levlclk_detail;
    public static bool OneTim;
    public AudioClip sound;
    private GameObject SoundBoy;
    public static int load_level;
    private bool stopLoop;

    void Start() {
        instance = this;
        // Blur is static, so every button shares the one Detail_Texture object that OnClick fades
        // in.
        Blur = GameObject.Find("Detail_Texture");
        Levlclk_detail = false;
        DetailedPage = GameObject.Find("Detail_Page");
        SoundBoy = GameObject.Find("SoundObject");
        locked = true;
        LevelStatusDecide();
    }

    void Update() {
        SoundBoy.GetComponent<AudioSource>().volume = New_worldSelection.sfxVolume;

        // This is the world 2 unlock: when the purchase flag is 1 and this button is level 16 to
        // 30, the lock and unearned star objects are destroyed outright rather than hidden.
        // Without onceCheck, the Destroy calls and PlayerPrefs writes would repeat every frame.
        if (PlayerPrefs.GetInt("payToUnlockW2") == 1 && loadLevel >= 16 && loadLevel <= 30 && !onceCheck) {
            locked = false;

            Transform[] trans = this.gameObject.transform.GetComponentsInChildren<Transform>();

            foreach (Transform tran in trans) {
                if (tran.gameObject.name == "lock") {
                    Destroy(tran.gameObject);
                }

                if (tran.gameObject.name == "star1" && PlayerPrefs.GetInt(star1) == 0) {
                    Destroy(tran.gameObject);
                }

                if (tran.gameObject.name == "star2" && PlayerPrefs.GetInt(star2) == 0) {
                    Destroy(tran.gameObject);
                }

                if (tran.gameObject.name == "star3" && PlayerPrefs.GetInt(star3) == 0) {
                    Destroy(tran.gameObject);
                }
            }

            // The level's star count is stored under totalStar; if an earned star is stored as 1,
            // a level with its first two stars gives 1 + 1 + 0 = 2.
            starCollected = PlayerPrefs.GetInt(star1) + PlayerPrefs.GetInt(star2) + PlayerPrefs.GetInt(star3);
            PlayerPrefs.SetInt(totalStar, starCollected);
            onceCheck = true;
        }

        // This block does the same for world 3, levels 31 to 45; onceCheck is shared, so a button
        // handled by either block is skipped from then on.
        if (PlayerPrefs.GetInt("payToUnlockW3") == 1 && loadLevel >= 31 && loadLevel <= 45 && !onceCheck) {
            locked = false;
            Transform[] trans = this.gameObject.transform.GetComponentsInChildren<Transform>();

            foreach (Transform tran in trans) {
                if (tran.gameObject.name == "lock") {
                    Destroy(tran.gameObject);
                }

                if (tran.gameObject.name == "star1" && PlayerPrefs.GetInt(star1) == 0) {
                    Destroy(tran.gameObject);
                }

                if (tran.gameObject.name == "star2" && PlayerPrefs.GetInt(star2) == 0) {
                    Destroy(tran.gameObject);
                }

                if (tran.gameObject.name == "star3" && PlayerPrefs.GetInt(star3) == 0) {
                    Destroy(tran.gameObject);
                }
            }

            starCollected = PlayerPrefs.GetInt(star1) + PlayerPrefs.GetInt(star2) + PlayerPrefs.GetInt(star3);
            PlayerPrefs.SetInt(totalStar, starCollected);
            onceCheck = true;
        }
    }

    void OnClick() {
        // Ok reads this static rather than loadLevel, so it starts whichever level button was
        // clicked last.
        load_level = loadLevel;
        GetComponent<AudioSource>().volume = New_worldSelection.sfxVolume;
        GetComponent<AudioSource>().PlayOneShot(sound);

        if (!locked) {
            Levlclk_detail = false;
            New_worldSelection.BackChange = 6;
            SpringPanel.Begin(DetailedPage, new Vector3(133, -77.6f, 0), 8); //Move panel to show

            TweenAlpha.Begin(Blur, 0.5f, 1); //Blur background
        }
    }

    //load the scene when clicked
    public void Ok() {
        BigTimer.m_startTimer = true;
        GetComponent<AudioSource>().volume = New_worldSelection.sfxVolume;
        GetComponent<AudioSource>().PlayOneShot(sound);
        coillisiontest.hide_hud = false;
        // Resets the run state before loading: checkpoint to 1, life to 2, and the diamond, berry
        // and four act checkpoint values to 0, so each start from this screen begins fresh.
        PlayerPrefs.SetInt("checkpoint", 1);
        PlayerPrefs.SetInt("life", 2);
        PlayerPrefs.SetInt("diamonds", 0);
        PlayerPrefs.SetInt("berrys", 0);
        PlayerPrefs.SetInt("checkpoint_act1", 0);
        PlayerPrefs.SetInt("checkpoint_act2", 0);
        PlayerPrefs.SetInt("checkpoint_act3", 0);
        PlayerPrefs.SetInt("checkpoint_act4", 0);
        // Fades to black over one second from the current scene into Level_ plus load_level, e.g.
        // load_level 12 loads Level_12.
        InitiateShader.Fade(((Application.loadedLevelName)), Color.black, 1.0f, "Level_" + load_level);
    }

    public void LockSymbolsDestroy() {
        totalLevelPlayed = PlayerPrefs.GetInt("totalLevelPlayed");

        // The loop below runs up to totalLevelPlayed + 1; capping 45 at 44 stops it at Level_45,
        // the highest level the unlock ranges in Update cover.
        if (totalLevelPlayed == 45) {
            totalLevelPlayed = 44;
        }

        // Refreshes every reached button plus the next one, first setting each button's loadLevel
        // from its object number; e.g. totalLevelPlayed 3 refreshes Level_1 to Level_4.
        for (int i = 1; i <= totalLevelPlayed + 1; i++) {
            GameObject.Find("Level_" + i).GetComponent<SubLevelButtons>().loadLevel = i;
            GameObject.Find("Level_" + i).GetComponent<SubLevelButtons>().LevelStatusDecide();
        }
    }

    public void LevelStatusDecide() {
        totalLevelPlayed = PlayerPrefs.GetInt("totalLevelPlayed");

        // Keys are built from loadLevel, e.g. level 7 uses star7 for the total and star1_7,
        // star2_7 and star3_7 for the single stars, so loadLevel must be set before this runs.
        totalStar = "star" + loadLevel.ToString();
        star1 = "star1_" + loadLevel.ToString();
        star2 = "star2_" + loadLevel.ToString();
        star3 = "star3_" + loadLevel.ToString();

        uis = this.gameObject.GetComponent<UISprite>();
        uibutton = this.gameObject.GetComponent<UIButton>();

        // The first level is always playable, and evaluating it also sets StartStory to 0.
        if (islevel1) {
            PlayerPrefs.SetInt("StartStory", 0);
            locked = false;
        }

        // E.g. totalLevelPlayed 5 unlocks levels 1 to 6; nothing here sets locked back to true, so
        // a button only goes from locked to unlocked.
        if (loadLevel <= totalLevelPlayed + 1) {
            locked = false;
        }

        if (!locked) //unlocked levels
        {
            // Unlocked buttons keep their child objects and only change sprite alpha: the lock is
            // hidden, and each star is shown only when its key is nonzero.
            Transform[] trans = this.gameObject.transform.GetComponentsInChildren<Transform>();
            foreach (Transform tran in trans) {
                if (tran.gameObject.name == "lock") {
                    tran.gameObject.GetComponent<UISprite>().alpha = 0;
                }

                if (tran.gameObject.name == "star1") {
                    if (PlayerPrefs.GetInt(star1) == 0) {
                        tran.gameObject.GetComponent<UISprite>().alpha = 0;
                    } else {
                        tran.gameObject.GetComponent<UISprite>().alpha = 255;
                    }
                }

                if (tran.gameObject.name == "star2") {
                    if (PlayerPrefs.GetInt(star2) == 0) {
                        tran.gameObject.GetComponent<UISprite>().alpha = 0;
                    } else {
                        tran.gameObject.GetComponent<UISprite>().alpha = 255;
                    }
                }

                if (tran.gameObject.name == "star3") {
                    if (PlayerPrefs.GetInt(star3) == 0) {
                        tran.gameObject.GetComponent<UISprite>().alpha = 0;
                    } else {
                        tran.gameObject.GetComponent<UISprite>().alpha = 255;
                    }
                }
            }

            starCollected = PlayerPrefs.GetInt(star1) + PlayerPrefs.GetInt(star2) + PlayerPrefs.GetInt(star3);
            PlayerPrefs.SetInt(totalStar, starCollected);
        } else //for locked levels
        {
            // Disabling the UIButton stops this button's click handling, and every star sprite is
            // hidden.
            uibutton.enabled = false;
            Transform[] trans = this.gameObject.transform.GetComponentsInChildren<Transform>();
            foreach (Transform tran in trans) {
                if (tran.gameObject.name == "staraplha") {
                    tran.gameObject.GetComponent<UISprite>().alpha = 0;
                }
                if (tran.gameObject.name == "star") {
                    tran.gameObject.GetComponent<UISprite>().alpha = 0;
                }
                if (tran.gameObject.name == "star1") {
                    tran.gameObject.GetComponent<UISprite>().alpha = 0;
                }
                if (tran.gameObject.name == "star2") {
                    tran.gameObject.GetComponent<UISprite>().alpha = 0;
                }
                if (tran.gameObject.name == "star3") {
                    tran.gameObject.GetComponent<UISprite>().alpha = 0;
                }
            }
        }
    }
}
