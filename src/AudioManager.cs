/*
 * Drives scene audio from saved settings and game-state flags. Start reads the saved "sfx" and
 * "music" volumes, finds the camera, hand and game-over sources by name, and snapshots every
 * AudioSource present at that moment into ma. Each frame Update advances a 0-to-1 fade ramp, sets
 * the listener volume from Fader.alpha, and then, outside comic-story scenes, sets the camera
 * source and every other source in ma by mute preferences and by whether play is paused for a
 * video, over or finished.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	public enum Fade
	{

		None,
		In,
		Out

	}

	public AudioClip[] MusicObjects;
	public AudioClip[] SoundsObjects;

	public AudioSource[] MusicAudiosources;
	public AudioSource[] SoundsAudiosources;

	public AudioClip[] MusicAudioList;
	public AudioClip[] SoundsAudioList;
	/// <summary>
	/// Fade level in 0–1, stepped by Update while fader is In or Out.
	/// </summary>
	public static float SetVol;

	private AudioSource[] mAudios;
	/// <summary>
	/// Snapshot of all AudioSources found in Start; sources created later are not in it, and
	/// entries can become null when objects are destroyed.
	/// </summary>
	public AudioSource[] ma;
	public BG_Sfx bg;
	public static AudioSource camaudio;
	public  static AudioSource Handaudio;
	public static AudioSource GameOverAudio;

	public static GameObject Camas;
	public static GameObject Handas;
	public static GameObject GameOver;

	public static bool ComicStoryTime;

	public static float sfxVolume;
	public static float musicVolume;

	public static float Applysfx;
	public static float Applymusic;

	public static float faderOutput;

	public static Fade fader = Fade.None;

	public GameObject HIghscoreClose;

	void Start (){


		// Slot counts of 5 music and 44 sound clips fix the lengths of the parallel arrays below.
		MusicObjects = new AudioClip[5];
		SoundsObjects = new AudioClip[44];
		MusicAudiosources = new AudioSource[MusicObjects.Length];
		SoundsAudiosources = new AudioSource[SoundsObjects.Length];

		MusicAudioList = new AudioClip[(MusicObjects.Length)];
		SoundsAudioList = new AudioClip[(SoundsObjects.Length)];

		HIghscoreClose = GameObject.Find ("HighScorPanal_Texture/Close");

		fader = Fade.None;
	
		Applysfx = 0f;
		Applymusic = 0f;
		sfxVolume = PlayerPrefs.GetFloat("sfx");
		musicVolume = PlayerPrefs.GetFloat("music");

		if (Application.loadedLevelName == "ComicStory" || Application.loadedLevelName == "ComicStoryNew")
			ComicStoryTime = true;
		else 
			ComicStoryTime = false;
					
		Camas = GameObject.Find("Cam");
		Handas = GameObject.Find("HandCube");
		GameOver = GameObject.Find("GameOver");
		GameOverAudio = GameObject.Find("GameOver").GetComponent<AudioSource>();

		bg = Camas.GetComponent<BG_Sfx>();
	
		camaudio = Camas.GetComponent<AudioSource>();
		Handaudio = Handas.GetComponent<AudioSource>();
	
		// The condition is true for any loaded scene index, so the snapshot is taken every time.
		if(Application.loadedLevel>-1)
			ma = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		
	}
	
	void Update ()
	{



		if (fader == Fade.In) {
			// The ramp takes about one second of game time; at the limit it clamps and stops by
			// resetting fader to None.
			SetVol = SetVol + Time.deltaTime;
			if (SetVol > 1) {
				SetVol = 1;
				fader = Fade.None;
			}
			
		}
		
		if (fader == Fade.Out) {

			SetVol = SetVol - Time.deltaTime;
			
			if (SetVol < 0) {
				SetVol = 0;
				fader = Fade.None;
			}
		}
		
		faderOutput = SetVol;




		// The global listener gets quieter as Fader.alpha rises.
		AudioListener.volume = 1 - Fader.alpha;


		// A saved value of 0 stays silent whatever the fade is. Otherwise the fade adds to it: sfx
		// 0.5 with faderOutput 0.3 gives 0.8.
		if (sfxVolume > 0)
			Applysfx = (sfxVolume + faderOutput);
		else 
			Applysfx = 0;
	


		if (musicVolume > 0)
			Applymusic = (musicVolume + faderOutput);
		else
			Applymusic = 0;



		if (!ComicStoryTime) {

			// The "mutesounds" preference controls only the Cam source, while "mutebg" below
			// controls the other sources.
			if (PlayerPrefs.GetInt ("mutesounds") != 1) {
				if (coillisiontest.isFinish || coillisiontest.isgameover || gameplayGUIBtns.Vidoad_stopBg) {
					camaudio.volume = 0;
				} else {
					camaudio.volume = Applymusic;

				}
			} else {
				camaudio.volume = 0;
			}


			if (PlayerPrefs.GetInt ("mutebg") != 1) {
	
				// While play is stopped for a video, every source including Cam is zeroed, which
				// overrides the Cam volume set just above in the same frame.
				if (gameplayGUIBtns.Vidoad_stopBg) {
	
								for (int i = 0; i < ma.Length; i++) {
										
										if (ma [i] != null) {
												ma [i].volume = 0;
										}
								}
		
						} else if (coillisiontest.isgameover) {
	
								for (int i = 0; i < ma.Length; i++) {
										// Sources whose names are in this list keep whatever
										// volume they last had, and everything else is silenced.
										if (ma [i] != null &&
												ma [i].transform.name != "Cam" &&
												ma [i].transform.name != "HandCube" &&
												ma [i].transform.name != "GameOver" &&
												ma [i].transform.name != "Star1" && 
												ma [i].transform.name != "Star2" && 
												ma [i].transform.name != "Star3" && 
												ma [i].transform.name != "GUI_Script" && 
												ma [i].transform.name != "BG_home" && 
												ma [i].transform.name != "BG_Restart" && 
												ma [i].transform.name != "BG_resume" && 
												ma [i].transform.name != "Home" && 
												ma [i].transform.name != "NextLevel" && 
												ma [i].transform.name != "Retry" && ma [i].transform.name != "Yes_Btn" && 
												ma [i].transform.name != "No_Btn" && 
												ma [i].transform.name != "Yes_Button" && 
												ma [i].transform.name != "No_Button" && 
												ma [i].transform.name != "BG_pause") {
												ma [i].volume = 0;
										}

								 
										// This runs inside the loop, so the hand and game-over
										// sources are set back to the raw sfxVolume on each
										// iteration.
										Handaudio.GetComponent<AudioSource> ().volume = sfxVolume;
										GameOverAudio.volume = sfxVolume;

						}
						} else if (coillisiontest.isFinish) {

								for (int i = 0; i < ma.Length; i++) {
										// The finish list adds the share and close buttons but
										// leaves out GameOver, so the game-over source is silenced
										// here.
										if (ma [i] != null &&
												ma [i].transform.name != "Cam" &&
												ma [i].transform.name != "LeaderShare_Btn" && 
												ma [i].transform.name != "FBShare_Btn" && 
												ma [i].transform.name != "Close" && 
												ma [i].transform.name != "HandCube" &&
												ma [i].transform.name != "Star1" && 
												ma [i].transform.name != "Star2" && 
												ma [i].transform.name != "GUI_Script" && 
												ma [i].transform.name != "Star3" && 
												ma [i].transform.name != "BG_home" && 
												ma [i].transform.name != "BG_Restart" && 
												ma [i].transform.name != "BG_resume" && 
												ma [i].transform.name != "Home" && 
												ma [i].transform.name != "NextLevel" && 
												ma [i].transform.name != "Retry" && ma [i].transform.name != "Yes_Btn" && 
												ma [i].transform.name != "No_Btn" && 
												ma [i].transform.name != "Yes_Button" && 
												ma [i].transform.name != "No_Button" && 
												ma [i].transform.name != "BG_pause") {
												ma [i].volume = 0;
										}


							      Handaudio.volume = sfxVolume;

						}

				} else {

					for (int i=0;i<ma.Length;i++)
						{
							// In normal play, non-camera sources get the raw saved sfxVolume with
							// no fade added.
							if (ma [i] != null && ma [i].transform.name != "Cam")
							ma [i].volume = sfxVolume;
						}

				}

			} else {
				for (int i = 0; i < ma.Length; i++) {
					if (ma [i] != null && ma [i].transform.name != "Cam") {

						ma [i].volume = 0;
					}
				}
			
			}
		}

	}

	void OnGUI(){
	}
	
}
