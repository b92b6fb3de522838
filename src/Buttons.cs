/*
 * Runs a menu from one script placed on many buttons, each instance picking its role through its
 * public bools. All instances share the static change as the menu state: 0 with the title and main
 * buttons shown, -1 with the quit prompt open, 1 on world select, settings or the gallery, and 2
 * on a world's level list. OnClick and the Escape handler in Update move between states by setting
 * "enter" and "exit" bools on animators that Start caches by object name. Update also tints locked
 * worlds, times the main buttons' return and keeps the mute sprites in step with PlayerPrefs.
 */
using UnityEngine;
using System.Diagnostics;
using Debug = UnityEngine.Debug;


public class Buttons : MonoBehaviour {

	/// <summary>
	/// Role flags, set per instance. OnClick tests each with its own if, in the order LB, yesB,
	/// noB, Play, Back, Settings, Music, Sound, Stage1, Stage2, Stage3, Gallery, so an instance
	/// with two flags runs both branches. Back also gates the Escape handler and the start-up state
	/// reset.
	/// </summary>
	public	bool	Play;
	public	bool	Back;
	public	bool	Settings;
	public	bool	Music;
	public	bool	Stage1;
	public	bool	Stage2;
	public	bool	Stage3;
	public	bool	Gallery;
	public	bool	yesB;
	public	bool	noB;
	public	bool	Sound;
	public	bool	LB;
	/// <summary>
	/// Seconds counted while onDelay is true. Update compares it with 0.4 every frame; once past,
	/// it clears the exit bools of the Play, Settings and LeaderBoard animators and goes back to 0.
	/// At 60 frames per second that is about 25 frames after a Back step out of state 1.
	/// </summary>
	public	float	timer;
	/// <summary>
	/// Animators cached in Start; the subL fields hold the animators on the objects Level1_1 to
	/// Level3_15, fifteen per world.
	/// </summary>
	private Animator titleAnim;
	private Animator playAnim;
	private Animator settingAnim;
	private Animator leaderAnim;
	private Animator world1Anim;
	private Animator world2Anim;
	private Animator world3Anim;
	private Animator backAnim;
	private Animator settingmenu;
	private Animator gallery;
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
	private Animator yes, no, doyou;
	private GameObject soundBoy;
	private bool onDelay;
	/// <summary>
	/// Static, so every Buttons instance reads and writes the same menu state. The Back instance's
	/// Start sets it to 0, so the initializer only holds until that Start runs.
	/// </summary>
	public static int change = 1;
	public int totalBerrys;
	public int totalDiamonds;
	/// <summary>
	/// GalaryPanel, GalaryBackTex, PlayButon and TitleLabel are overwritten in Start by scene
	/// lookups on every instance, so values set in the inspector are not kept.
	/// </summary>
	public UIPanel GalaryPanel;
	public UISprite GalaryBackTex; 
	public UISprite PlayButon;
	public UISprite TitleLabel;
	public UISprite stage_two;
	public UISprite stage_three;

	public UISprite music_but;
	/// <summary>
	/// True when mutebg is stored as 1. Read in Start, flipped by a click on the Music instance,
	/// and Update shows sprite Group-2-3 while true and Group-1-3 while false.
	/// </summary>
	public bool music_off;
	public UISprite sound_but;
	/// <summary>
	/// Same as music_off for the Sound instance, backed by the mutesounds key.
	/// </summary>
	public bool sound_off;
	/// <summary>
	/// Both are reset to false by every instance's Start.
	/// </summary>
	public static bool LederBordMainMenu;
	public static bool ReportAchiButt;
	public  UILabel noti_text;
		
	/// <summary>
	/// Each instance looks up every object by name, so all of them must exist and be active when
	/// the scene starts: GameObject.Find returns null otherwise, and the GetComponent call on that
	/// null throws, ending the rest of this Start.
	/// </summary>
	void Start () {
		GalaryPanel = GameObject.Find ("6Gallery1").GetComponent<UIPanel> ();
		// The panel stays active and is hidden by alpha, so the other instances' Find calls for it
		// still succeed.
		GalaryPanel.alpha = 0;
		GalaryBackTex = GameObject.Find ("UI Root/Texture").GetComponent<UISprite> ();
		GalaryBackTex.enabled = false;
		PlayButon = GameObject.Find("Play").GetComponent<UISprite>();
		TitleLabel = GameObject.Find("Title").GetComponent<UISprite>();
		ReportAchiButt = false;
		LederBordMainMenu = false;
		// The Back instance, which also handles the back key, resets the shared state to the main
		// menu when it starts, so the menu opens at state 0 unless PlayButtFromWorld runs below.
		// The other instances leave it, whatever order their Start runs in.
		if(Back)
			change = 0;
		noti_text = GameObject.Find("Notification").GetComponent<UILabel>();
		// The label stays hidden until a click on a locked world 2 or 3 button; a successful world
		// open hides it again.
		noti_text.enabled = false;
		titleAnim = GameObject.Find("Title").GetComponent<Animator>();
		playAnim = GameObject.Find("Play").GetComponent<Animator>();
		settingAnim = GameObject.Find("Settings").GetComponent<Animator>();
		leaderAnim = GameObject.Find("LeaderBoard").GetComponent<Animator>();
		
		world1Anim = GameObject.Find("Level1").GetComponent<Animator>();
		world2Anim = GameObject.Find("Level2").GetComponent<Animator>();
		world3Anim = GameObject.Find("Level3").GetComponent<Animator>();
		titleAnim = GameObject.Find("Title").GetComponent<Animator>();
		backAnim = GameObject.Find("Back").GetComponent<Animator>();
		settingmenu = GameObject.Find("5Settings").GetComponent<Animator>();
		gallery = GameObject.Find("Gallery").GetComponent<Animator>();
		subL1 = GameObject.Find("Level1_1").GetComponent<Animator>();
		subL2 = GameObject.Find("Level1_2").GetComponent<Animator>();
		subL3 = GameObject.Find("Level1_3").GetComponent<Animator>();
		subL4 = GameObject.Find("Level1_4").GetComponent<Animator>();
		subL5 = GameObject.Find("Level1_5").GetComponent<Animator>();
		subL6 = GameObject.Find("Level1_6").GetComponent<Animator>();
		subL7 = GameObject.Find("Level1_7").GetComponent<Animator>();
		subL8 = GameObject.Find("Level1_8").GetComponent<Animator>();
		subL9 = GameObject.Find("Level1_9").GetComponent<Animator>();
		subL10 = GameObject.Find("Level1_10").GetComponent<Animator>();
		subL11 = GameObject.Find("Level1_11").GetComponent<Animator>();
		subL12 = GameObject.Find("Level1_12").GetComponent<Animator>();
		subL13 = GameObject.Find("Level1_13").GetComponent<Animator>();
		subL14 = GameObject.Find("Level1_14").GetComponent<Animator>();
		subL15 = GameObject.Find("Level1_15").GetComponent<Animator>();
		subL21 = GameObject.Find("Level2_1").GetComponent<Animator>();
		subL22 = GameObject.Find("Level2_2").GetComponent<Animator>();
		subL23 = GameObject.Find("Level2_3").GetComponent<Animator>();
		subL24 = GameObject.Find("Level2_4").GetComponent<Animator>();
		subL25 = GameObject.Find("Level2_5").GetComponent<Animator>();
		subL26 = GameObject.Find("Level2_6").GetComponent<Animator>();
		subL27 = GameObject.Find("Level2_7").GetComponent<Animator>();
		subL28 = GameObject.Find("Level2_8").GetComponent<Animator>();
		subL29 = GameObject.Find("Level2_9").GetComponent<Animator>();
		subL210 = GameObject.Find("Level2_10").GetComponent<Animator>();
		subL211 = GameObject.Find("Level2_11").GetComponent<Animator>();
		subL212 = GameObject.Find("Level2_12").GetComponent<Animator>();
		subL213 = GameObject.Find("Level2_13").GetComponent<Animator>();
		subL214 = GameObject.Find("Level2_14").GetComponent<Animator>();
		subL215 = GameObject.Find("Level2_15").GetComponent<Animator>();
		subL31 = GameObject.Find("Level3_1").GetComponent<Animator>();
		subL32 = GameObject.Find("Level3_2").GetComponent<Animator>();
		subL33 = GameObject.Find("Level3_3").GetComponent<Animator>();
		subL34 = GameObject.Find("Level3_4").GetComponent<Animator>();
		subL35 = GameObject.Find("Level3_5").GetComponent<Animator>();
		subL36 = GameObject.Find("Level3_6").GetComponent<Animator>();
		subL37 = GameObject.Find("Level3_7").GetComponent<Animator>();
		subL38 = GameObject.Find("Level3_8").GetComponent<Animator>();
		subL39 = GameObject.Find("Level3_9").GetComponent<Animator>();
		subL310 = GameObject.Find("Level3_10").GetComponent<Animator>();
		subL311 = GameObject.Find("Level3_11").GetComponent<Animator>();
		subL312 = GameObject.Find("Level3_12").GetComponent<Animator>();
		subL313 = GameObject.Find("Level3_13").GetComponent<Animator>();
		subL314 = GameObject.Find("Level3_14").GetComponent<Animator>();
		subL315 = GameObject.Find("Level3_15").GetComponent<Animator>();
		yes = GameObject.Find("yes").GetComponent<Animator>();
		no = GameObject.Find("no").GetComponent<Animator>();
		doyou = GameObject.Find("doyou").GetComponent<Animator>();
		soundBoy = GameObject.Find("SoundBoy");


		// GetInt returns 0 for a key never saved, so a fresh install starts unmuted; a stored
		// value other than 0 or 1 matches neither branch and leaves music_off as set on the
		// component.
		if(Music)
		{
			music_but = gameObject.GetComponent<UISprite>();
			if(PlayerPrefs.GetInt("mutebg") == 1)
			{
				music_off = true;
			}
			else if(PlayerPrefs.GetInt("mutebg") == 0)
			{
				music_off = false;
			}
		}
		// Same rule for sound effects with the mutesounds key.
		if(Sound)
		{
			sound_but = gameObject.GetComponent<UISprite>();
			if(PlayerPrefs.GetInt("mutesounds") == 1)
			{
				sound_off = true;
			}
			else if(PlayerPrefs.GetInt("mutesounds") == 0)
			{
				sound_off = false;
			}
		}
		// The Stage2 and Stage3 instances keep their own sprite so Update can gray it while the
		// world is locked.
		if(Stage2)
		{
			stage_two = gameObject.GetComponent<UISprite>();
		}
		if(Stage3)
		{
			stage_three = gameObject.GetComponent<UISprite>();
		}
	
		// Returning from a level, the Back instance opens world select directly. The flag is
		// cleared afterwards so the next load shows the main menu.
		if(Back && PlayerPrefs.GetInt("FromLevels") == 1)
		{
			// PlayButtFromWorld drives the animators cached above, so this block has to stay after
			// the lookups; it leaves change at 1.
			PlayButtFromWorld();
			PlayerPrefs.SetInt("FromLevels",0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// This runs every frame: a world button whose openworld2 or openworld3 key is not 1 is
		// tinted 120,120,120 at full alpha on each Update.
		if(Stage2)
		{
			if(PlayerPrefs.GetInt("openworld2") != 1)
			{
				stage_two.color = new Color32(120,120,120,255);
			}
			
		}
		if(Stage3)
		{
			if(PlayerPrefs.GetInt("openworld3") != 1)
			{
				stage_three.color = new Color32(120,120,120,255);
			}
			
		}
		if(onDelay){
			timer = timer + Time.deltaTime;
		}
	// The check runs even while onDelay is false, but timer only grows while it is true, so it
	// fires just after a delay has started.
	if(timer > 0.4f){
			playAnim.SetBool("exit",false);
			settingAnim.SetBool("exit",false);
			leaderAnim.SetBool("exit",false);
			onDelay = false;
			timer = 0;
		}
		// Escape is handled only by the Back instance, so one press moves the shared state once.
		// From 0 it opens the quit prompt and slides out the main buttons, title and gallery
		// button; from -1 it sets those same bools back and returns to 0, as the no button does.
		if (Back && Input.GetKeyDown (KeyCode.Escape)) {		
			Debug.Log(change);
			if(change == 0)
			{
				doyou.SetBool("enter",true);
				no.SetBool("enter",true);
				yes.SetBool("enter",true);
				playAnim.SetBool("exit",true);
				settingAnim.SetBool("exit",true);
				leaderAnim.SetBool("exit",true);
				titleAnim.SetBool("exit",true);
				gallery.SetBool("exit",true);
				// With change at -1 the state-1 and state-2 checks below do not match, so this
				// press stops at the prompt.
				change = -1;
				Debug.Log(change);
			
			}
			else if(change == -1)
			{
				doyou.SetBool("enter",false);
				no.SetBool("enter",false);
				yes.SetBool("enter",false);
				playAnim.SetBool("exit",false);
				settingAnim.SetBool("exit",false);
				leaderAnim.SetBool("exit",false);
				titleAnim.SetBool("exit",false);
				gallery.SetBool("exit",false);
				change = 0;
				Debug.Log(change);
			}
			// These checks are separate ifs, not else-ifs, and state 2 sets change to 1 at its
			// end. The order is chosen so one press steps back only one level: the state-1 block
			// comes first and has already run before state 2 hands off. The gallery uses state 1
			// too, so that block closes it as the on-screen Back does.
			if  (change == 1) {
				// Unlike the Back click, which resets the gallery and re-enables the Play and
				// Title sprites on every press, this handler does so only when leaving state 1.
				// Only world 1's level bools are cleared here; leaving state 2 by Back or Escape
				// has already cleared all 45.
				GalaryPanel.alpha = 0;
				GalaryBackTex.enabled = false;
				PlayButon.enabled = true;
				TitleLabel.enabled = true;
				onDelay = true;
				world1Anim.SetBool("enter",false);
				world2Anim.SetBool("enter",false);
				world3Anim.SetBool("enter",false);
				
				titleAnim.SetBool("exit",false);
				
				backAnim.SetBool("enter",false);
				settingmenu.SetBool("enter",false);
				gallery.SetBool("exit",false);
				subL1.SetBool("enter",false);
				subL2.SetBool("enter",false);
				subL3.SetBool("enter",false);
				subL4.SetBool("enter",false);
				subL5.SetBool("enter",false);
				subL6.SetBool("enter",false);
				subL7.SetBool("enter",false);
				subL8.SetBool("enter",false);
				subL9.SetBool("enter",false);
				subL10.SetBool("enter",false);
				subL11.SetBool("enter",false);
				subL12.SetBool("enter",false);
				subL13.SetBool("enter",false);
				subL14.SetBool("enter",false);
				subL15.SetBool("enter",false);
				change = 0;
				soundBoy.GetComponent<AudioSource>().Play();
			}
			
			// Going back from a level list shows the three world buttons again and hides the level
			// buttons of all three worlds, as the on-screen Back button does.
			if (change == 2){
				
				// Every level button of all three worlds leaves whichever world was open, so state
				// 2 needs no record of the world.
				world1Anim.SetBool("enter",true);
				world2Anim.SetBool("enter",true);
				world3Anim.SetBool("enter",true);

				subL1.SetBool("enter",false);
				subL2.SetBool("enter",false);
				subL3.SetBool("enter",false);
				subL4.SetBool("enter",false);
				subL5.SetBool("enter",false);
				subL6.SetBool("enter",false);
				subL7.SetBool("enter",false);
				subL8.SetBool("enter",false);
				subL9.SetBool("enter",false);
				subL10.SetBool("enter",false);
				subL11.SetBool("enter",false);
				subL12.SetBool("enter",false);
				subL13.SetBool("enter",false);
				subL14.SetBool("enter",false);
				subL15.SetBool("enter",false);
				subL21.SetBool("enter",false);
				subL22.SetBool("enter",false);
				subL23.SetBool("enter",false);
				subL24.SetBool("enter",false);
				subL25.SetBool("enter",false);
				subL26.SetBool("enter",false);
				subL27.SetBool("enter",false);
				subL28.SetBool("enter",false);
				subL29.SetBool("enter",false);
				subL210.SetBool("enter",false);
				subL211.SetBool("enter",false);
				subL212.SetBool("enter",false);
				subL213.SetBool("enter",false);
				subL214.SetBool("enter",false);
				subL215.SetBool("enter",false);
				subL31.SetBool("enter",false);
				subL32.SetBool("enter",false);
				subL33.SetBool("enter",false);
				subL34.SetBool("enter",false);
				subL35.SetBool("enter",false);
				subL36.SetBool("enter",false);
				subL37.SetBool("enter",false);
				subL38.SetBool("enter",false);
				subL39.SetBool("enter",false);
				subL310.SetBool("enter",false);
				subL311.SetBool("enter",false);
				subL312.SetBool("enter",false);
				subL313.SetBool("enter",false);
				subL314.SetBool("enter",false);
				subL315.SetBool("enter",false);
				soundBoy.GetComponent<AudioSource>().Play();	
				change = 1;
			}
		}
			// The Music and Sound instances pick their sprite from the flag each frame, muted
			// showing Group-2-3 and unmuted Group-1-3, so the icon follows the state read in Start
			// or set by a click.
			if(Music)
			{
				if(music_off)
				{
					music_but.spriteName = "Group-2-3";
				}
				else if(!music_off)
				{
					music_but.spriteName = "Group-1-3";
				}
			
			}
			if(Sound)
			{
				if(sound_off)
				{
					sound_but.spriteName = "Group-2-3";
				}
				else if(!sound_off)
				{
					sound_but.spriteName = "Group-1-3";
				}
				
			}
	}

	
	/// <summary>
	/// NGUI calls OnClick on the clicked object's scripts. The branches are not exclusive and run
	/// in source order, and several of them play the click sound on the AudioSource of SoundBoy.
	/// </summary>
	void OnClick()
	{
		if(LB)
		{
			LederBordMainMenu = true;
			LederBordMainMenu = false;
		}
		// Application.Quit ends a player build; in the editor it has no effect.
		if(yesB){
			Application.Quit();
		}
		// Closes the quit prompt with the same bools as Escape in state -1 and returns to state 0.
		if(noB){
			doyou.SetBool("enter",false);
			no.SetBool("enter",false);
			yes.SetBool("enter",false);
			playAnim.SetBool("exit",false);
			settingAnim.SetBool("exit",false);
			leaderAnim.SetBool("exit",false);
			titleAnim.SetBool("exit",false);
			gallery.SetBool("exit",false);
			change = 0;
		}
		if (Play) {
			// Only a stored freshStart of exactly 10 loads build scene 46, and the key is then set
			// to 1 so later clicks skip it; any other value, including an unsaved 0, skips it. The
			// rest of this branch still runs after the load call returns.
			if(PlayerPrefs.GetInt("freshStart") == 10)
			{
				PlayerPrefs.SetInt("freshStart",1);
				Application.LoadLevel(46);
			}
			// Play moves to state 1: the main buttons, title and gallery button exit, while the
			// three world buttons and Back enter.
			change = 1;
			playAnim.SetBool("exit",true);
			settingAnim.SetBool("exit",true);
			leaderAnim.SetBool("exit",true);
			world1Anim.SetBool("enter",true);
			world2Anim.SetBool("enter",true);
			world3Anim.SetBool("enter",true);
			
			titleAnim.SetBool("exit",true);
			
			backAnim.SetBool("enter",true);
			gallery.SetBool("exit",true);

			soundBoy.GetComponent<AudioSource>().Play();
		
		}
		if (Back) {
			// These four run on every Back click whatever the state, so the gallery closes and the
			// Play and Title sprites return even when leaving a level list.
			GalaryPanel.alpha = 0;
			GalaryBackTex.enabled = false;
			PlayButon.enabled = true;
			TitleLabel.enabled = true;
			// State 1 is tested before state 2, and the state-2 step ends at 1, so a click in a
			// level list steps to world select only; a second click reaches state 0.
			if  (change == 1) {
				onDelay = true;
				world1Anim.SetBool("enter",false);
				world2Anim.SetBool("enter",false);
				world3Anim.SetBool("enter",false);
				
				titleAnim.SetBool("exit",false);
				
				backAnim.SetBool("enter",false);
				settingmenu.SetBool("enter",false);
				gallery.SetBool("exit",false);
				subL1.SetBool("enter",false);
				subL2.SetBool("enter",false);
				subL3.SetBool("enter",false);
				subL4.SetBool("enter",false);
				subL5.SetBool("enter",false);
				subL6.SetBool("enter",false);
				subL7.SetBool("enter",false);
				subL8.SetBool("enter",false);
				subL9.SetBool("enter",false);
				subL10.SetBool("enter",false);
				subL11.SetBool("enter",false);
				subL12.SetBool("enter",false);
				subL13.SetBool("enter",false);
				subL14.SetBool("enter",false);
				subL15.SetBool("enter",false);
				change = 0;
				soundBoy.GetComponent<AudioSource>().Play();
			}
			
			if (change == 2){
				
				world1Anim.SetBool("enter",true);
				world2Anim.SetBool("enter",true);
				world3Anim.SetBool("enter",true);
				subL1.SetBool("enter",false);
				subL2.SetBool("enter",false);
				subL3.SetBool("enter",false);
				subL4.SetBool("enter",false);
				subL5.SetBool("enter",false);
				subL6.SetBool("enter",false);
				subL7.SetBool("enter",false);
				subL8.SetBool("enter",false);
				subL9.SetBool("enter",false);
				subL10.SetBool("enter",false);
				subL11.SetBool("enter",false);
				subL12.SetBool("enter",false);
				subL13.SetBool("enter",false);
				subL14.SetBool("enter",false);
				subL15.SetBool("enter",false);
				subL21.SetBool("enter",false);
				subL22.SetBool("enter",false);
				subL23.SetBool("enter",false);
				subL24.SetBool("enter",false);
				subL25.SetBool("enter",false);
				subL26.SetBool("enter",false);
				subL27.SetBool("enter",false);
				subL28.SetBool("enter",false);
				subL29.SetBool("enter",false);
				subL210.SetBool("enter",false);
				subL211.SetBool("enter",false);
				subL212.SetBool("enter",false);
				subL213.SetBool("enter",false);
				subL214.SetBool("enter",false);
				subL215.SetBool("enter",false);
				subL31.SetBool("enter",false);
				subL32.SetBool("enter",false);
				subL33.SetBool("enter",false);
				subL34.SetBool("enter",false);
				subL35.SetBool("enter",false);
				subL36.SetBool("enter",false);
				subL37.SetBool("enter",false);
				subL38.SetBool("enter",false);
				subL39.SetBool("enter",false);
				subL310.SetBool("enter",false);
				subL311.SetBool("enter",false);
				subL312.SetBool("enter",false);
				subL313.SetBool("enter",false);
				subL314.SetBool("enter",false);
				subL315.SetBool("enter",false);			
				soundBoy.GetComponent<AudioSource>().Play();
				
				change = 1;
			}
			
			
		}
			if(Settings){
				// Settings enters state 1 as Play does, but slides in the 5Settings panel instead
				// of the world buttons; the Back step out of state 1 sets its enter bool to false.
				change = 1;
				playAnim.SetBool("exit",true);
				settingmenu.SetBool("enter",true);
				
				titleAnim.SetBool("exit",true);
				
				backAnim.SetBool("enter",true);
				settingAnim.SetBool("exit",true);
				leaderAnim.SetBool("exit",true);
				gallery.SetBool("exit",true);
				soundBoy.GetComponent<AudioSource>().Play();
			}
			if(Music){
				
				// Flips the flag and saves it as 0 or 1 under mutebg; Update then swaps the icon.
				// Example: unmuted (false), one click gives true and mutebg 1.
				if(!music_off)
				{
					music_off = true;
					PlayerPrefs.SetInt("mutebg",1);
					Debug.Log(PlayerPrefs.GetInt("mutebg"));
				}
				else if (music_off)
				{
					music_off = false;
					PlayerPrefs.SetInt("mutebg",0);
					Debug.Log(PlayerPrefs.GetInt("mutebg"));
				}
				
				
			}
			if(Sound){
				
				// Same toggle for sound effects under mutesounds.
				if(!sound_off)
				{
					sound_off = true;
					PlayerPrefs.SetInt("mutesounds",1);
				}
				else if (sound_off)
				{
					sound_off = false;
					PlayerPrefs.SetInt("mutesounds",0);
				}
				
				
			}
			
			// World 1 has no unlock check: the world buttons leave, its fifteen level buttons
			// enter and the state becomes 2, which Back or Escape undoes.
			if (Stage1) {
				noti_text.enabled = false;
				change = 2;
				world1Anim.SetBool("enter",false);
				world2Anim.SetBool("enter",false);
				world3Anim.SetBool("enter",false);
				
				subL1.SetBool ("enter", true);
				subL2.SetBool ("enter", true);
				subL3.SetBool ("enter", true);
				subL4.SetBool ("enter", true);
				subL5.SetBool ("enter", true);
				subL6.SetBool ("enter", true);
				subL7.SetBool ("enter", true);
				subL8.SetBool ("enter", true);
				subL9.SetBool ("enter", true);
				subL10.SetBool ("enter", true);
				subL11.SetBool ("enter", true);
				subL12.SetBool ("enter", true);
				subL13.SetBool ("enter", true);
				subL14.SetBool ("enter", true);
				subL15.SetBool ("enter", true);	
				soundBoy.GetComponent<AudioSource>().Play();
			}
			
			if (Stage2) {

				// World 2 opens only when openworld2 is exactly 1; otherwise the notification
				// label shows and change is left as it was, so the world buttons stay.
				if(PlayerPrefs.GetInt("openworld2") == 1)
				{
					noti_text.enabled = false;
					change = 2;
					world1Anim.SetBool("enter",false);
					world2Anim.SetBool("enter",false);
					world3Anim.SetBool("enter",false);
					
					subL21.SetBool ("enter", true);
					subL22.SetBool ("enter", true);
					subL23.SetBool ("enter", true);
					subL24.SetBool ("enter", true);
					subL25.SetBool ("enter", true);
					subL26.SetBool ("enter", true);
					subL27.SetBool ("enter", true);
					subL28.SetBool ("enter", true);
					subL29.SetBool ("enter", true);
					subL210.SetBool ("enter", true);
					subL211.SetBool ("enter", true);
					subL212.SetBool ("enter", true);
					subL213.SetBool ("enter", true);
					subL214.SetBool ("enter", true);
					subL215.SetBool ("enter", true);
					soundBoy.GetComponent<AudioSource>().Play();
					
				}
				else
				{
					noti_text.enabled = true;
					Debug.Log("need more berrys and diamonds");
				}
			}
			
			// World 3 follows the same rule with openworld3.
			if (Stage3) {
				
				
				// As for world 2, a successful open hides a notification that is already showing.
				if(PlayerPrefs.GetInt("openworld3") == 1)
				{
					noti_text.enabled = false;
					change = 2;
					world1Anim.SetBool("enter",false);
					world2Anim.SetBool("enter",false);
					world3Anim.SetBool("enter",false);
					subL31.SetBool ("enter", true);
					subL32.SetBool ("enter", true);
					subL33.SetBool ("enter", true);
					subL34.SetBool ("enter", true);
					subL35.SetBool ("enter", true);
					subL36.SetBool ("enter", true);
					subL37.SetBool ("enter", true);
					subL38.SetBool ("enter", true);
					subL39.SetBool ("enter", true);
					subL310.SetBool ("enter", true);
					subL311.SetBool ("enter", true);
					subL312.SetBool ("enter", true);
					subL313.SetBool ("enter", true);
					subL314.SetBool ("enter", true);
					subL315.SetBool ("enter", true);
					soundBoy.GetComponent<AudioSource>().Play();
					
				}
				else
				{
					noti_text.enabled = true;
					Debug.Log("need more berrys and diamonds");
				}
			}
			
			
			// The gallery also uses state 1 so that Back closes it. The panel's alpha goes to 1,
			// the background texture shows, and the Play and Title sprites are disabled as well as
			// slid out; any Back click enables them again.
			if (Gallery) {
				change = 1;
				GalaryPanel.alpha = 1;
				playAnim.SetBool("exit",true);
				titleAnim.SetBool("exit",true);
				backAnim.SetBool("enter",true);
				settingAnim.SetBool("exit",true);
				leaderAnim.SetBool("exit",true);
				gallery.SetBool("exit",true);
				GalaryBackTex.enabled = true;
				
				PlayButon.enabled = false;
				TitleLabel.enabled = false;
			
				
				soundBoy.GetComponent<AudioSource>().Play();
			
			}
	}


/// <summary>
/// Same steps as the Play click without the freshStart check, called from the Back instance's Start
/// when returning from a level; it sets state 1 and plays the click sound.
/// </summary>
void PlayButtFromWorld() {
		change = 1;
		playAnim.SetBool("exit",true);
		settingAnim.SetBool("exit",true);
		leaderAnim.SetBool("exit",true);
		world1Anim.SetBool("enter",true);
		world2Anim.SetBool("enter",true);
		world3Anim.SetBool("enter",true);
		
		titleAnim.SetBool("exit",true);
		
		backAnim.SetBool("enter",true);
		gallery.SetBool("exit",true);

		soundBoy.GetComponent<AudioSource>().Play();
		
	}


}
