/*
 * Runs the intro story scene and its switch to the menu. Awake mutes the listener while a level
 * loads, finds the menu animators and stretches the menu texture. Start finds UI and sound
 * objects, hides menu UI, snapshots every AudioSource and seeds first-run settings in PlayerPrefs.
 * Each frame Update applies mute and volume rules using PlayerPrefs and static flags from
 * gameplayGUIBtns, New_worldSelection and Fader. It uses storybg.volume as the mode switch:
 * exactly 1 means story view, anything else menu view. StorytoMenu, StorytoMenuSkip and the Update
 * exit branch leave the story by zeroing that volume. The public sound methods play single effect
 * sources.
 */
using UnityEngine;
using System.Collections;

public class StorytomenuTest : MonoBehaviour {

	public float ConectTimer;
	GameObject Root;
	GameObject Menupage;
	GameObject MenuTextr;
	GameObject SkipBtn;	
	GameObject camm;
	GameObject cams;
	GameObject mus;
	GameObject sou;
	GameObject info;
	

	Animator menuBtnAnimator;
	Animator menuBtnAnimator1;
	Animator menuBtnAnimator2;

	/// <summary>
	/// The "UI Root/Anchor" object, hidden whenever the story is left.
	/// </summary>
	public static GameObject Ancher;
	
	public Color colour;
	public AudioSource[] storysounds;
	public Animator camanim;

	public static Camera cam;
	/// <summary>
	/// Story music source; besides its loudness, its volume is the story/menu mode flag read in
	/// Update.
	/// </summary>
	public static AudioSource storybg;
	public static AudioSource menubg;
	public bool comicstoryTrigger;
	public bool playconnect;
	public GameObject SoundB;
	public AudioClip ComicStory;
	/// <summary>
	/// Snapshot taken once in Start; sources created afterwards are not in it.
	/// </summary>
	public AudioSource[] sa;
	


	GameObject ArrowS;
	/// <summary>
	/// ArrowS is "ArrrowSound", a different object from "ArrowSounds2" in storysounds, so the
	/// per-frame story volume loop does not touch it.
	/// </summary>
	GameObject Scream1S;
	GameObject Scream2S;
	GameObject SwordS;
	GameObject CamTransS;
	GameObject StoryS;
	GameObject Arrow2S;
	GameObject BellS;
	GameObject WarAmbiS;
	GameObject PlayerFallS;
	GameObject BirdS;
	public float storyMusicVolume;
	public float storySfxVolume;
	public UISlider storysfxSlider;
	public UISlider storymusicSlider;
	public bool vertPit;
	public static GameObject screenHolder;
	/// <summary>
	/// Shown in menu view and hidden in story view, the opposite of screenHolder.
	/// </summary>
	public static GameObject pitHolder3;
	void Awake()
	{
		if(Application.isLoadingLevel)
		{
			AudioListener.volume = 0;
		}
		menuBtnAnimator=GameObject.Find("Menu_BtnPanel").GetComponent<Animator>();
		menuBtnAnimator1=GameObject.Find("Menu_BtnPanel1").GetComponent<Animator>();
		menuBtnAnimator2=GameObject.Find("Menu_BtnPanel2").GetComponent<Animator>();
		MenuTextr=GameObject.Find("Menu_Texture");
		// Stretches the menu texture 5x vertically; twning_Bg and the exit branch in Update tween
		// it back to (1,1,1).
		TweenScale.Begin(MenuTextr,0.5f,new Vector3(1, 5,1));
		

		// Story effect sources whose volumes Update ties to storybg.volume, so they fall silent
		// with the story music.
		storysounds = new AudioSource[9];
		storysounds[0]=GameObject.Find("ArrowSounds2").GetComponent<AudioSource>();
		storysounds[1]=GameObject.Find("BellSound").GetComponent<AudioSource>();
		storysounds[2]=GameObject.Find("BirdSound").GetComponent<AudioSource>();
		storysounds[3]=GameObject.Find("CameraTransit").GetComponent<AudioSource>();
		storysounds[4]=GameObject.Find("PlayerFall").GetComponent<AudioSource>();
		storysounds[5]=GameObject.Find("ScreamSound1").GetComponent<AudioSource>();
		storysounds[6]=GameObject.Find("ScreamSound2").GetComponent<AudioSource>();
		storysounds[7]=GameObject.Find("SwordSound").GetComponent<AudioSource>();
		storysounds[8]=GameObject.Find("WarAmbiance").GetComponent<AudioSource>();
		
	}
	
	void Start () {

		playconnect=false;

		storysfxSlider=GameObject.Find("SFX").GetComponent<UISlider>();
		storymusicSlider=GameObject.Find("Music").GetComponent<UISlider>();
		info=GameObject.Find("Info");
		mus=GameObject.Find("BG_Music");
		sou=GameObject.Find("BG_Sounds");
		// Menu widgets start faded out; twning_Bg fades them back in over 2 seconds.
		TweenAlpha.Begin(sou,0.5f,0f);
		TweenAlpha.Begin(mus,0.5f,0f);
		TweenAlpha.Begin(info,0.5f,0f);
		SoundB=GameObject.Find("SoundObject");
		ArrowS=GameObject.Find("ArrrowSound");
		Scream1S=GameObject.Find("ScreamSound1");
		Scream2S=GameObject.Find("ScreamSound2");
		SwordS=GameObject.Find("SwordSound");
		CamTransS=GameObject.Find("CameraTransit");
		StoryS=GameObject.Find("StorySound");
		Arrow2S=GameObject.Find("ArrowSounds2");
		BellS=GameObject.Find("BellSound");
		WarAmbiS=GameObject.Find("WarAmbiance");
		PlayerFallS=GameObject.Find("PlayerFall");
		BirdS=GameObject.Find("BirdSound");
		storybg=GameObject.Find("StorySound").GetComponent<AudioSource>();
		pitHolder3=GameObject.Find ("PitRotate");
		// Found before being deactivated, because GameObject.Find does not return inactive
		// objects.
		pitHolder3.SetActive(false);
		menubg=GameObject.Find("Cam").GetComponent<AudioSource>();
		ComicStory=(AudioClip)Resources.Load("StoryMusic");
		comicstoryTrigger=true;
		camanim=GameObject.Find("Camera_Story").GetComponent<Animator>();
		camanim.enabled=true;
		Root=GameObject.Find("UI Root1");		
		TweenAlpha.Begin(Root,0.1f,0f);
		SkipBtn=GameObject.Find("Skip");
		colour.a = 0f;
		screenHolder=GameObject.Find("SceneHolder");
		screenHolder.SetActive(true);
		Ancher=GameObject.Find("UI Root/Anchor");
		cam=GameObject.Find ("Camera_Story").GetComponent<Camera>();
		Menupage=GameObject.Find("MenuPage_Texture");
		Menupage.SetActive(false);
		
		
		if (Application.loadedLevel>(-1))
		{
			sa=FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		}

		/****************************Music Setting*****************************/
		if(PlayerPrefs.GetInt("Firsttimeplay")!=1)
		{
			storybg.volume=1;
		}

		// First-run defaults: GetInt returns 0 for a missing key, so this sets sfx and music to
		// 0.5, resets Total_Diamond and sets Skip_Enable to 1, which keeps it from running again.
		if(PlayerPrefs.GetInt("Skip_Enable")==0)
		{
		PlayerPrefs.SetFloat("sfx",0.5f);
		PlayerPrefs.SetFloat("music",0.5f);
		storysfxSlider.value=PlayerPrefs.GetFloat("sfx");
		storymusicSlider.value=PlayerPrefs.GetFloat("music");
		PlayerPrefs.SetInt("Total_Diamond",0);
		PlayerPrefs.SetInt("Skip_Enable",1);
		}

		if(PlayerPrefs.GetInt("Skip_Enable")==1)
		{
		storySfxVolume=PlayerPrefs.GetFloat("sfx");
		storyMusicVolume=PlayerPrefs.GetFloat("music");
		}

		// Always starts in story mode, since Update treats a storybg volume of exactly 1 as the
		// story view.
		storybg.volume=1;

		// A pending FinalStoryToMenu flag jumps straight to the menu; StorytoMenuSkip clears it
		// again.
		if(PlayerPrefs.GetInt("FinalStoryToMenu")==1)
		{
			StorytoMenuSkip();
		}
		
	}

	
	// Update is called once per frame
	void Update () {

	// With "mutebg" off, Vidoad_stopBg mutes every source in sa, story sources included. Otherwise
	// only the non-story sources are unmuted. With "mutebg" on, those non-story sources are muted.
	if(PlayerPrefs.GetInt("mutebg")!=1)
	{
	if(gameplayGUIBtns.Vidoad_stopBg)
	{
		for(int i=0;i<sa.Length;i++)
		{
			if(sa[i]!=null)
			{
				sa[i].mute=true;
			}
		}
	}

	else
	{
		for(int i=0;i<sa.Length;i++)
			{
			if(sa[i]!=null && sa[i].transform.name!="Cam" && sa[i].transform.name!="StorySound" && sa[i].transform.name!="ArrowSounds2" && sa[i].transform.name!="BellSound" && sa[i].transform.name!="BirdSound" && sa[i].transform.name!="CameraTransit" && sa[i].transform.name!="ScreamSound1" && sa[i].transform.name!="ScreamSound2" && sa[i].transform.name!="SwordSound" && sa[i].transform.name!="PlayerFall" && sa[i].transform.name!="WarAmbiance")
				{
					sa[i].mute=false;
				}
			}
	}
	}
	else
	{
		for(int i=0;i<sa.Length;i++)
			{
			if(sa[i]!=null && sa[i].transform.name!="Cam" && sa[i].transform.name!="StorySound" && sa[i].transform.name!="ArrowSounds2" && sa[i].transform.name!="BellSound" && sa[i].transform.name!="BirdSound" && sa[i].transform.name!="CameraTransit" && sa[i].transform.name!="ScreamSound1" && sa[i].transform.name!="ScreamSound2" && sa[i].transform.name!="SwordSound" && sa[i].transform.name!="PlayerFall" && sa[i].transform.name!="WarAmbiance")
				{					
					sa[i].mute=true;
				}
			}
	}

		// Non-story sources follow the sfx setting minus the screen fader's alpha, so sfx 0.5 with
		// alpha 0.2 gives 0.3.
		for(int i=0;i<sa.Length;i++)
			{
			if(sa[i]!=null && sa[i].transform.name!="Cam" && sa[i].transform.name!="StorySound" && sa[i].transform.name!="ArrowSounds2" && sa[i].transform.name!="BellSound" && sa[i].transform.name!="BirdSound" && sa[i].transform.name!="CameraTransit" && sa[i].transform.name!="ScreamSound1" && sa[i].transform.name!="ScreamSound2" && sa[i].transform.name!="SwordSound" && sa[i].transform.name!="PlayerFall" && sa[i].transform.name!="WarAmbiance")
				{
					sa[i].volume=New_worldSelection.sfxVolume-Fader.alpha;
				}
			}


		// Exact comparison: any value other than 1, including values while fadestorybg runs,
		// selects the menu view.
		if(storybg.volume==1)
		{				
			screenHolder.SetActive(true);
			pitHolder3.SetActive(false);
			menubg.mute=true;
			menubg.volume=0f;
			for(int i=0;i<storysounds.Length;i++)
			{
				storysounds[i].volume=storybg.volume;
			}
		}
		else
		{
			screenHolder.SetActive(false);
			pitHolder3.SetActive(true);

			// Unless "mutesounds" is 1, menu music gets the music setting minus the fader alpha.
			// The earlier volume of 1 is overwritten.
			if(PlayerPrefs.GetInt("mutesounds")!=1)
			{
			menubg.mute=false;
			menubg.volume=1;
			storybg.volume=0;
			for(int i=0;i<storysounds.Length;i++)
			{
				storysounds[i].volume=storybg.volume;
			}

			menubg.volume=New_worldSelection.musicVolume-Fader.alpha;
			}
			else
			{
				menubg.mute=true;
				storybg.mute=true;

				for(int i=0;i<storysounds.Length;i++)
				{
					storysounds[i].mute=true;
				}
			}
		}

		// Skip_Enable is set by Start's first-run block, so story effects track storybg.volume
		// here once more.
		if(PlayerPrefs.GetInt("Skip_Enable")==1)
		{
			for(int i=0;i<storysounds.Length;i++)
			{
				storysounds[i].volume=storybg.volume;
			}
		}


		// Any home, skip, Next15 or level_select request performs the menu reveal, freezes the
		// camera animator and zeroes story music. Only Switch_Home is cleared here, so the other
		// flags repeat this block each frame while they stay set.
		if(gameplayGUIBtns.Switch_Home || gameplayGUIBtns.switchtoworld_StorySkip || gameplayGUIBtns.Next15
		   || PlayerPrefs.GetInt("level_select")==1 || PlayerPrefs.GetInt("level_select")==2 || PlayerPrefs.GetInt("level_select")==3)
		{

			AudioManager.fader=AudioManager.Fade.Out;
			TweenAlpha.Begin(sou,2f,1f);
			TweenAlpha.Begin(mus,2f,1f);
			TweenAlpha.Begin(info,2f,1f);
			TweenAlpha.Begin(Root,0.5f,1f);
			TweenScale.Begin(MenuTextr,0.1f,new Vector3(1f, 1f,1f));
			menuBtnAnimator.SetBool("Enter",true);
			menuBtnAnimator1.SetBool("Enter",true);
			menuBtnAnimator2.SetBool("Enter",true);
			SkipBtn.gameObject.SetActive(false);
			Ancher.gameObject.SetActive(false);
			camanim.speed=0;
			PlayerPrefs.SetInt("StoryMusic",2);
			storybg.volume=0;
			comicstoryTrigger=false;		
			gameplayGUIBtns.Switch_Home=false;
		}
		// Next15 is turned into Next30 once, after the menu reveal above has already run this
		// frame.
		if(gameplayGUIBtns.Next15)
		{
			gameplayGUIBtns.Next30=true;
			gameplayGUIBtns.Next15=false;
		}

		// Opens the chosen world through New_worldSelection and resets level_select to 0, so it
		// runs only once.
		if(PlayerPrefs.GetInt("level_select")==1)
		{
			New_worldSelection.instance.PlayButton();
			New_worldSelection.instance.FirstWorld();
			PlayerPrefs.SetInt("level_select",0);
		}
		else if(PlayerPrefs.GetInt("level_select")==2)
		{
			New_worldSelection.instance.PlayButton();
			New_worldSelection.instance.SecondWorld();
			PlayerPrefs.SetInt("level_select",0);
		}
		else if(PlayerPrefs.GetInt("level_select")==3)
		{
			New_worldSelection.instance.PlayButton();
			New_worldSelection.instance.ThirdWorld();
			PlayerPrefs.SetInt("level_select",0);
		}
	}
	/// <summary>
	/// Switches to the menu view and records Firsttimeplay. StartCoroutine runs fadestorybg up to
	/// its first yield, applying one 0.02 step. The volume was zeroed just before, so the check
	/// then stops it at once.
	/// </summary>
	public void StorytoMenu()
	{
		pitHolder3.SetActive(true);
		screenHolder.SetActive(false);

		storybg.volume=0f;
		twning_Bg();
		PlayerPrefs.SetInt("Firsttimeplay",1);
		StartCoroutine ("fadestorybg");
		if (storybg.volume <=0f) {							
			StopCoroutine ("fadestorybg");
		}
	}
	/// <summary>
	/// Lowers story volume by 0.02 per frame with no end condition; only StopCoroutine by this name
	/// ends it.
	/// </summary>
	IEnumerator fadestorybg()
    {
		while(true)
		{
			storybg.volume-=0.02f;
			yield return null;
		}
	}
	/// <summary>
	/// Like StorytoMenu, but it also freezes the camera animator, plays the SoundObject source,
	/// hides the anchor and clears FinalStoryToMenu. It does not set Firsttimeplay.
	/// </summary>
	public void StorytoMenuSkip()
	{
		pitHolder3.SetActive(true);
		screenHolder.SetActive(false);
		playconnect=true;
		storybg.volume=0f;
		camanim.speed=0f;
		SoundB.GetComponent<AudioSource>().Play();
		twning_Bg();
		Ancher.gameObject.SetActive(false);
		comicstoryTrigger=false;
		StartCoroutine ("fadestorybg");
		if (storybg.volume <=0f) {							
			StopCoroutine ("fadestorybg");
		}
		PlayerPrefs.SetInt("FinalStoryToMenu",0);
	}

	/************************************Arrow,Stoy & Screams sound**********************************************/
	
	public void ArrowStart()
	{
		// Most effect triggers below play only when the "mutebg" preference is not 1.
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			ArrowS.GetComponent<AudioSource>().Play();
		}
	}
	public void BellRing()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			BellS.GetComponent<AudioSource>().Play();
		}
	}
	/// <summary>
	/// Loops until WarSoundsStop turns looping off and stops it.
	/// </summary>
	public void WarSoundsStart()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			WarAmbiS.GetComponent<AudioSource>().volume=1f;
			WarAmbiS.GetComponent<AudioSource>().Play();
			WarAmbiS.GetComponent<AudioSource>().loop=true;
		}
	}
	/// <summary>
	/// Arrow1 to Arrow3 set the shared ArrowS volume to 0.75, 0.5 and 0.25. ArrowStart and Arrow4
	/// do not reset it, so they play at the last volume set.
	/// </summary>
	public void Arrow1()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			ArrowS.GetComponent<AudioSource>().volume=0.75f;
			ArrowS.GetComponent<AudioSource>().Play();
		}
	}
	public void Arrow2()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			ArrowS.GetComponent<AudioSource>().volume=0.5f;
			ArrowS.GetComponent<AudioSource>().Play();
		}
	}
	public void Arrow3()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			ArrowS.GetComponent<AudioSource>().volume=0.25f;
			ArrowS.GetComponent<AudioSource>().Play();
		}
	}
	public void Arrow4()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			ArrowS.GetComponent<AudioSource>().Play();
		}
	}
	public void ScreamingSmallStart()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			Scream1S.GetComponent<AudioSource>().Play();
		}
	}
	public void BirdiesStart()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			BirdS.GetComponent<AudioSource>().Play();
		}
	}
	public void ScreamingBigStart()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			Scream2S.GetComponent<AudioSource>().Play();
		}
	}
	public void SwordStart()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			SwordS.GetComponent<AudioSource>().Play();
		}
	}
	public void CamTransitStart()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			CamTransS.GetComponent<AudioSource>().Play();
		}
	}
	public void PlayerFalling()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			PlayerFallS.GetComponent<AudioSource>().Play();
		}
	}
	/// <summary>
	/// Gated on "mutesounds" rather than "mutebg", and stops the source instead of leaving it
	/// alone.
	/// </summary>
	public void StoryStart()
	{
		if(PlayerPrefs.GetInt("mutesounds")!=1)
		{
			StoryS.GetComponent<AudioSource>().Play();
		}
		else
		{
			StoryS.GetComponent<AudioSource>().Stop();
		}
	}
	public void Arrows2()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			Arrow2S.GetComponent<AudioSource>().Play();
		}
	}
	public void WarSoundsStop()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			WarAmbiS.GetComponent<AudioSource>().loop=false;
			WarAmbiS.GetComponent<AudioSource>().Stop();
		}
	}
	public void BirdiesStop()
	{
		if(PlayerPrefs.GetInt("mutebg")!=1)
		{
			BirdS.GetComponent<AudioSource>().loop=false;
			BirdS.GetComponent<AudioSource>().Stop();
		}
	}
	/// <summary>
	/// Not gated; looks up "StorySound" by name again instead of using StoryS.
	/// </summary>
	public void StoryEnd()
	{
		GameObject.Find("StorySound").GetComponent<AudioSource>().Stop();
	}
	/************************************Arrow,Stoy & Screams sound end********************************************/
	public void ConnectToGoogle()
	{
		print("Connecting to Google");
	}


	/// <summary>
	/// Menu reveal shared by StorytoMenu and StorytoMenuSkip. It plays "Enter" on the three button
	/// animators, restores the texture scale, fades the root and widgets in and hides Skip.
	/// </summary>
	void twning_Bg()
	{
		menuBtnAnimator.SetBool("Enter",true);
		menuBtnAnimator1.SetBool("Enter",true);
		menuBtnAnimator2.SetBool("Enter",true);
		TweenScale.Begin(MenuTextr,0.5f,new Vector3(1f, 1f,1f));
		TweenAlpha.Begin(Root,0.5f,1f);
		SkipBtn.gameObject.SetActive(false);
		TweenAlpha.Begin(info,2f,1f);
		TweenAlpha.Begin(sou,2f,1f);
		TweenAlpha.Begin(mus,2f,1f);
	}
	void OnGUI()
	{
	}

	
}
