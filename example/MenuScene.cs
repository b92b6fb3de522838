using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builders of the loader scene (build index 0) and of "ComicStoryNew", the menu with the intro
/// story (build index 46): the objects that their scripts look up by name, path, tag and
/// component, with the scripts attached as the scene holds them and the fields the inspector
/// would set. Art is left out: a widget, sound source or animator stands in blank where a
/// script asks for one. Button wiring (NGUI's onClick lists) is a ButtonOnClick on the button.
/// </summary>
public static class MenuScene
{
    static Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

    // ------------------------------------------------------------------ scene 0

    /// <summary>
    /// The loader: DownloadObb with its label, and the game's persistent objects (billing front
    /// end, achievements, push notifications and the service classes), each of which keeps
    /// itself across loads (DontDestroyOnLoad in its Awake) where its script does so.
    /// </summary>
    public static void BuildLoader(string sceneName)
    {
        made.Clear();
        Make("Main Camera", typeof(Camera));
        Add<DownloadObb>("DownloadObb").LoadingText = Add<UILabel>("UI Root/LoadingText");

        // The store's products, as the game's code names them; billing reads them from ProductInfo.
        // The store console's price for each is what the store answers (the game's own fallback labels are "Rs.").
        string[] ids = { "diamonds_1000", "remove_ads", "unlock_ujjo", "unlock_effern", "unlock_ujjo_effern" };
        string[] prices = { "$1.99", "$0.99", "$1.49", "$1.49", "$2.49" };
        Add<ProductInfo>("DeathPit_GamePlay").ProductIds = ids;
        for (int i = 0; i < ids.Length; i++) AndroidInAppPurchaseManager.StorePrices[ids[i]] = prices[i];
        Add<DeathPit_GamePlay>("DeathPit_GamePlay");
        Add<AchievementManager>("AchievementManager");
        Add<DeathPit_OneSignal>("DeathPit_OneSignal");
        Add<ChartboostDeathPit>("ChartboostDeathPit");
        Add<CloudSaveNew>("CloudSaveNew");

        // Ids that the services' consoles assign are set on the components in the scene; these
        // placeholders stand for them: one achievement for each of AchievementManager's 22, one
        // leaderboard for each of the 45 levels, one interstitial ad unit.
        DeathPitPlayServiceNew play = Add<DeathPitPlayServiceNew>("DeathPitPlayServiceNew");
        play.AchievementIds = new string[22];
        for (int i = 0; i < play.AchievementIds.Length; i++) play.AchievementIds[i] = "achievement_" + i;
        play.LeaderBoardIds = new string[45];
        for (int i = 0; i < play.LeaderBoardIds.Length; i++) play.LeaderBoardIds[i] = "leaderboard_level_" + (i + 1);
        Add<DeathPit_AndroidGoogleAds>("DeathPit_AndroidGoogleAds").InterstitialUnitId = "interstitial_unit";
        LocalNotification reminder = Add<LocalNotification>("LocalNotification");
        reminder.Title = "Reminder";
        reminder.Message = "The pit is waiting: come back and climb.";
    }

    // ------------------------------------------------------------------ scene 46

    /// <summary>Sound sources that StorytomenuTest, New_worldSelection, AudioManager and the bats look up.</summary>
    static readonly string[] MenuSounds =
    {
        "ArrowSounds2", "BellSound", "BirdSound", "CameraTransit", "PlayerFall", "ScreamSound1",
        "ScreamSound2", "SwordSound", "WarAmbiance", "ArrrowSound", "StorySound",
        "SoundObject", "SoundBoy", "_camboy", "HandCube", "GameOver", "Bat_Attack",
    };

    /// <summary>Animators that only Buttons (the older menu controller) drives.</summary>
    static readonly string[] ButtonsAnimators = { "Title", "5Settings", "yes", "no", "doyou" };

    public static void BuildMenu(string sceneName)
    {
        made.Clear();

        // Cameras, music and sound sources.
        GameObject cam = Make("Cam", typeof(Camera), typeof(AudioSource), typeof(BG_Sfx));
        Make("AudioManager", typeof(AudioManager));
        foreach (string s in MenuSounds)
        {
            // A placeholder clip of the source's name, played when a script asks, not on load.
            AudioSource source = Add<AudioSource>(s);
            source.clip = Clip(s);
            source.playOnAwake = false;
        }

        // The intro story: the story camera's animation calls StorytomenuTest's cues by event.
        Make("Camera_Story", typeof(Camera), typeof(Animator), typeof(StorytomenuTest));
        Make("SceneHolder");
        Make("MenuPage_Texture", typeof(UITexture));
        Make("UI Root/Anchor", typeof(UIPanel));
        Make("UI Root/Texture", typeof(UISprite));
        Make("UI Root/Anchor/SkipToMenu", typeof(Storytomenu));
        Button("UI Root/Anchor/SkipToMenu", Get<Storytomenu>("UI Root/Anchor/SkipToMenu"), "StorytoMenu");

        // The falling pit behind the menu, with its bat spawner and the bat template.
        GameObject pitRoot = Make("PitRotate");
        GameObject pit = Make("PitRotate/Pit", typeof(MenuCamera));
        pit.tag = "PIT";
        pit.GetComponent<MenuCamera>().resettrans = pitRoot.transform;
        Make("PitRotate/PitCamera", typeof(MenuCamera));
        GameObject bats = Make("Bats", typeof(Animation), typeof(BatClone));
        bats.transform.position = new Vector3(0, -500, 0);
        MenuBat spawner = Add<MenuBat>("PitRotate/Pit/BatCubes1");
        spawner.gameObject.AddComponent<AudioSource>();
        spawner.transform.localPosition = new Vector3(0, 10, 0);
        spawner.player = cam;
        spawner.bat = bats;
        spawner.batcave = Clip("batcave");

        // Menu screen: the textures and the three button panels that slide in.
        Make("UI Root1", typeof(UIPanel));
        Make("UI Root1/Menu_Texture", typeof(UITexture));
        Make("UI Root1/Menu_Texture_replace", typeof(UITexture));
        Make("UI Root1/WinShield", typeof(UITexture));
        Make("UI Root1/Skip", typeof(UISprite));
        Button("UI Root1/Skip", Get<StorytomenuTest>("Camera_Story"), "StorytoMenu");
        foreach (string p in new[] { "Menu_BtnPanel", "Menu_BtnPanel1", "Menu_BtnPanel2" })
            Make("UI Root1/" + p, typeof(Animator));
        foreach (string a in ButtonsAnimators) Make("UI Root1/" + a, typeof(Animator), typeof(UISprite));
        Make("UI Root1/Notification", typeof(UILabel));
        Make("UI Root1/ColliderHide", typeof(BoxCollider));
        Make("UI Root1/TotalDiamonds", typeof(UISprite));
        Make("UI Root1/TotalDiamonds/Tot_dimonds", typeof(UILabel), typeof(Animator));

        GameObject menu = Make("MenuManager", typeof(New_worldSelection), typeof(CollectStars));
        New_worldSelection ws = menu.GetComponent<New_worldSelection>();
        Make("FacebookShare", typeof(FacebookShare));

        Button("UI Root1/Menu_BtnPanel/Play", ws, "PlayButton", typeof(Animator));
        Flag<Buttons>("UI Root1/Menu_BtnPanel/Play").Play = true;
        Button("UI Root1/Menu_BtnPanel1/Store", ws, "Store");
        Button("UI Root1/Menu_BtnPanel1/Settings", ws, "settings", typeof(Animator));
        Flag<Buttons>("UI Root1/Menu_BtnPanel1/Settings").Settings = true;
        Button("UI Root1/Menu_BtnPanel1/LeaderBoard", ws, "LeadrBord", typeof(Animator));
        Flag<Buttons>("UI Root1/Menu_BtnPanel1/LeaderBoard").LB = true;
        Button("UI Root1/Menu_BtnPanel1/Achievement", ws, "AchievementBtn");
        Flag<Buttons>("UI Root1/Menu_BtnPanel2/Gallery", typeof(UISprite), typeof(BoxCollider), typeof(Animator)).Gallery = true;
        Button("UI Root1/Info", ws, "info");
        Button("UI Root1/BG_Music", ws, "Musi_Off");
        Button("UI Root1/BG_Sounds", ws, "Sound_Off");
        Button("UI Root1/Back", ws, "BackButton", typeof(Animator));
        Flag<Buttons>("UI Root1/Back").Back = true;
        Flag<Buttons>("UI Root1/yes").yesB = true;
        Flag<Buttons>("UI Root1/no").noB = true;

        // Social buttons that spread out of the "Social" toggle (SocialNew_Menu moves three children).
        Make("UI Root1/Menu_BtnPanel2/Social", typeof(AudioSource), typeof(SocialNew_Menu));
        Button("UI Root1/Menu_BtnPanel2/Social", Get<SocialNew_Menu>("UI Root1/Menu_BtnPanel2/Social"), "Social_ToggleSettings");
        Make("UI Root1/Menu_BtnPanel2/Toggler1", typeof(UISprite));
        Button("UI Root1/Menu_BtnPanel2/Social_Btns/FaceBook", ws, "FBinMenu");
        Button("UI Root1/Menu_BtnPanel2/Social_Btns/Leaderboards", ws, "LeadrBord");
        Button("UI Root1/Menu_BtnPanel2/Social_Btns/Achievements", ws, "AchievementBtn");

        // World selection: three world buttons; 2 and 3 with lock, buy button, star board and video offer.
        Button("UI Root1/Level1", ws, "FirstWorld", typeof(Animator));
        Flag<Buttons>("UI Root1/Level1").Stage1 = true;
        for (int w = 2; w <= 3; w++)
        {
            string world = "UI Root1/Level" + w;
            Button(world, ws, w == 2 ? "SecondWorld" : "ThirdWorld", typeof(Animator));
            Buttons b = Flag<Buttons>(world);
            if (w == 2) b.Stage2 = true; else b.Stage3 = true;
            Button(world + "/Buy_btn", ws, "Buy");
            Make(world + "/raan", typeof(UISprite));
            Make(world + "/Lock_" + w, typeof(UISprite));
            Make(world + "/Notification" + w, typeof(UILabel));
            Button(world + "/Watchvido_4strs" + w + "wrld", ws, "watchvideoforstars" + w + "wrld");
        }

        // The 45 level buttons (New_worldSelection animates them as Level_1..Level_45).
        Make("UI Root1/LevelBG_Texture", typeof(UITexture));
        AudioClip click = Clip("ButtonClick");
        for (int i = 1; i <= 45; i++)
        {
            string path = "UI Root1/LevelBG_Texture/Level_" + i;
            GameObject level = Make(path, typeof(UISprite), typeof(UIButton), typeof(BoxCollider),
                typeof(AudioSource), typeof(Animator), typeof(SubLevelButtons));
            SubLevelButtons slb = level.GetComponent<SubLevelButtons>();
            slb.loadLevel = i;
            slb.islevel1 = i == 1;
            slb.sound = click;
            foreach (string child in new[] { "lock", "star1", "star2", "star3" }) Make(path + "/" + child, typeof(UISprite));
        }
        // The older per-world level animators that Buttons drives (Level1_1..Level3_15).
        for (int w = 1; w <= 3; w++)
            for (int i = 1; i <= 15; i++)
                Make("UI Root1/SubLevels/Level" + w + "_" + i, typeof(Animator));

        // The level detail page: level number, stars, the level's targets, Ok and Close.
        Make("UI Root1/Detail_Texture", typeof(UITexture));
        GameObject detail = Make("UI Root1/Detail_Page", typeof(UISprite), typeof(DetailPage), typeof(AssignValues));
        detail.GetComponent<DetailPage>().IsMenu = true;
        detail.GetComponent<AssignValues>().isMenu = true;
        detail.transform.localPosition = new Vector3(133, 1000, 0);
        foreach (string l in new[] { "Level_No", "DimondLabel_Ac", "TimeLabel_Ac", "LifeCount_Ac" })
            Make("UI Root1/Detail_Page/" + l, typeof(UILabel));
        foreach (string s in new[] { "star1", "star2", "star3" }) Make("UI Root1/Detail_Page/" + s, typeof(UISprite));
        Button("UI Root1/Detail_Page/Ok", Get<SubLevelButtons>("UI Root1/LevelBG_Texture/Level_1"), "Ok");
        Button("UI Root1/Detail_Page/Close", ws, "DetailPage_Close");

        // Store: the cart (prices, purchases, diamonds video) and the free-stars page.
        Make("UI Root1/StorePage", typeof(UISprite)).transform.localPosition = new Vector3(0, 1200, 0);
        string cart = "UI Root1/StorePage/Store1";
        Make(cart, typeof(UISprite));
        Button(cart + "/Unlock 2", ws, "unlockujjo_btn");
        Button(cart + "/Unlock3", ws, "unlockEffern");
        Button(cart + "/Unlock 2&3", ws, "unlockall_Btn");
        Button(cart + "/RemoveAds", ws, "Removeads_Btn");
        Button(cart + "/BuyDiamonds", ws, "Buydimonds_btn");
        Button(cart + "/WatchVideo", ws, "Watchvido4diamonds");
        foreach (string l in new[] { "buydimond_Lbl", "Removead_Lbl", "Buyeffern_Lbl", "Buyujjo_Lbl", "Unlockall_Lbl" })
            Make(cart + "/" + l, typeof(UILabel));
        Make("UI Root1/StorePage/Store2", typeof(UISprite));
        Button("UI Root1/StorePage/Cart_Tab", ws, "cart");
        Button("UI Root1/StorePage/FreeStars_Tab", ws, "FreeStars");
        Button("UI Root1/StorePage/Close", ws, "Store_Close");

        // Settings: volume sliders, links, the Facebook reward share, and the way back to scene 0.
        Make("UI Root1/Stting", typeof(UISprite)).transform.localPosition = new Vector3(0, 1200, 0);
        Make("UI Root1/Stting/SFX", typeof(UISlider));
        Make("UI Root1/Stting/Music", typeof(UISlider));
        Button("UI Root1/Stting/Close", ws, "Close_Setting");
        Button("UI Root1/Stting/Privacy", ws, "OpenPrivacyPolicy");
        Button("UI Root1/Stting/Eula", ws, "OpenEula");
        Button("UI Root1/Stting/Support", ws, "OpenSupport");
        Make("UI Root1/Stting/VideoShare", typeof(UISprite));
        Button("UI Root1/Stting/FbShare_Reward", ws, "Facebook");
        Flag<FbActivateDeactivate>("UI Root1/Stting/FbShare_Reward").VideoShareBut = Make("UI Root1/Stting/VideoShare");
        Make("UI Root1/Stting/Reload", typeof(UISprite), typeof(BoxCollider), typeof(reload));
        Make("UI Root1/Stting/HomeReload", typeof(UISprite), typeof(BoxCollider), typeof(homeReloadLevel));

        // The older settings panel of Buttons, with its music and sound toggles, and the gallery.
        Flag<Buttons>("UI Root1/5Settings/MusicToggle", typeof(UISprite)).Music = true;
        Flag<Buttons>("UI Root1/5Settings/SoundToggle", typeof(UISprite)).Sound = true;
        Make("UI Root1/6Gallery1", typeof(UIPanel));
        for (int g = 1; g <= 3; g++)
        {
            GalleryLcok link = Flag<GalleryLcok>("UI Root1/6Gallery1/Gallery_" + g, typeof(UISprite), typeof(UIButton), typeof(BoxCollider));
            link.checkcount = g;
            link.url = "http://www.gamestudio.example/gallery/" + g;
            link.SpriteBlr = "gallery_" + g;
        }

        // Other panels: sound, achievements, info, quit.
        Make("UI Root1/Sound_Panal", typeof(UISprite));
        Make("UI Root1/Achievements_Sprite", typeof(UISprite)).transform.localPosition = new Vector3(0, 1745.44f, 0);
        Make("UI Root1/Achievements_Sprite/scroll_view_edited", typeof(UIPanel));
        Button("UI Root1/Achievements_Sprite/Close", ws, "close_Achievement");
        Make("UI Root1/Info_Panel", typeof(UISprite));
        Button("UI Root1/Info_Panel/Close", ws, "BackButton");
        Make("UI Root1/Quit_Page", typeof(UISprite)).transform.localPosition = new Vector3(131.93f, 1000f, 0f);
        Button("UI Root1/Quit_Page/Yes", ws, "Quit_Yes");
        Button("UI Root1/Quit_Page/No", ws, "Quit_No");

        // The tile pager of the comic story (ButtonEvents, AutoLoad, SkipButton): it belongs to the
        // story as a page-by-page comic and loads build index 1 when it ends, so it is built
        // switched off; the "active ComicPager true" command switches it on.
        GameObject pager = Make("ComicPager", typeof(ButtonEvents), typeof(AutoLoad));
        ButtonEvents events = pager.GetComponent<ButtonEvents>();
        Button("ComicPager/StoryControls/Play", events, "PlayBtn");
        Button("ComicPager/StoryControls/Next", events, "NextPage");
        Button("ComicPager/StoryControls/Previous", events, "PreviousPage");
        Make("ComicPager/StoryControls/Anchor/Button", typeof(UISprite), typeof(BoxCollider), typeof(SkipButton));
        for (int i = 1; i <= 6; i++) Make("ComicPager/StoryTiles/Tile" + i, typeof(UITexture));
        pager.SetActive(false);
    }

    // ------------------------------------------------------------------ helpers

    /// <summary>
    /// The object at this path of the scene being built ("a/b/c"), made blank with any missing
    /// parents when new; the given components are added when it lacks them.
    /// </summary>
    static GameObject Make(string path, params Type[] components)
    {
        GameObject go;
        if (!made.TryGetValue(path, out go) || go == null)
        {
            int slash = path.LastIndexOf('/');
            go = new GameObject(slash < 0 ? path : path.Substring(slash + 1));
            if (slash >= 0) go.transform.SetParent(Make(path.Substring(0, slash)).transform, false);
            made[path] = go;
        }
        foreach (Type t in components)
            if (go.GetComponent(t) == null) go.AddComponent(t);
        return go;
    }

    static T Add<T>(string path) where T : Component
    {
        return (T)Make(path, typeof(T)).GetComponent(typeof(T));
    }

    static T Get<T>(string path) where T : Component
    {
        return (T)made[path].GetComponent(typeof(T));
    }

    /// <summary>A script with inspector flags, added to the object at the path (with any extra components).</summary>
    static T Flag<T>(string path, params Type[] extra) where T : Component
    {
        Make(path, extra);
        return Add<T>(path);
    }

    /// <summary>An NGUI button (sprite, UIButton, collider) whose onClick calls target.method.</summary>
    static GameObject Button(string path, Component target, string method, params Type[] extra)
    {
        GameObject go = Make(path, typeof(UISprite), typeof(UIButton), typeof(BoxCollider));
        Make(path, extra);
        ButtonOnClick click = go.GetComponent<ButtonOnClick>() ?? go.AddComponent<ButtonOnClick>();
        click.target = target;
        click.method = method;
        return go;
    }

    /// <summary>A silent placeholder clip of one second, for a sound set in the inspector.</summary>
    static AudioClip Clip(string name)
    {
        return AudioClip.Create(name, 44100, 1, 44100, false);
    }
}
