/*
 * Chooses and starts the looping background music and ambience when the scene starts. The camera's
 * own AudioSource plays the music, and the AudioSource on the "_camboy" object plays the ambience.
 * Music is picked by scene name and by gameplayGUIBtns.CurrLevelNo.
 */
using UnityEngine;

public class BG_Sfx : MonoBehaviour
{
    public AudioClip World1;
    public AudioClip World2;
    public AudioClip World3;
    public AudioClip MainMenu;
	public AudioClip World1Ambiance;
	public AudioClip World2Ambiance;
	public AudioClip World3Ambiance;
	public AudioSource camAs;
	public AudioSource Ambias;
	public GameObject cameraStory;
	public GameObject AmbientHolder;
	public bool ComicSrotyRunning;
    void Awake()
    {
    }

    void Start()
    {
		// This flag is cleared only in the comic story scene. It is left untouched in any other
		// scene.
		if(Application.loadedLevelName=="ComicStoryNew")
		{
			ComicSrotyRunning =false;
		}
		World1 = (AudioClip)Resources.Load ("1stWorld_BG");
		World2 = (AudioClip)Resources.Load ("2ndWorld_BG");
		World3 = (AudioClip)Resources.Load ("3rdWorld_BG");

		// Only the World1 and World3 ambience clips are loaded, and only those two branches start
		// Ambias.
		World1Ambiance = (AudioClip)Resources.Load ("World1Ambi");
		World3Ambiance = (AudioClip)Resources.Load ("World3Ambi");
		// Start depends on an object named "_camboy" with an AudioSource being present in the
		// scene.
		AmbientHolder = GameObject.Find ("_camboy");
		Ambias = AmbientHolder.GetComponent <AudioSource>();
		
		MainMenu = (AudioClip)Resources.Load ("Epic Menu Theme");
		camAs = gameObject.GetComponent <AudioSource>();
		// A spatialBlend of 0 makes the music fully 2D, so its volume does not change with
		// distance from the listener.
		camAs.spatialBlend = 0;

		if (Application.loadedLevelName == "ComicStoryNew")
		{
			camAs.GetComponent<AudioSource>().clip = MainMenu;
			Debug.Log("mENU");
		}
		else if (gameplayGUIBtns.CurrLevelNo >= 1 && gameplayGUIBtns.CurrLevelNo <= 15)
		{
			camAs.GetComponent<AudioSource>().clip = World1;
			Ambias.GetComponent<AudioSource>().clip =World1Ambiance;
			Ambias.GetComponent<AudioSource>().Play();
			Ambias.GetComponent<AudioSource>().loop = true;
		}
		else if (gameplayGUIBtns.CurrLevelNo >= 16 && gameplayGUIBtns.CurrLevelNo <= 30)
		{
			camAs.GetComponent<AudioSource>().clip = World2;
		}
		else
		{
			camAs.GetComponent<AudioSource>().clip = World3;
			Ambias.GetComponent<AudioSource>().clip = World3Ambiance;
			Ambias.GetComponent<AudioSource>().Play();
			Ambias.GetComponent<AudioSource>().loop = true;
			Debug.Log("45");
		}
		camAs.GetComponent<AudioSource>().Play();
		camAs.GetComponent<AudioSource>().loop = true;
	}

    void Update()
    { 
        
    }
}
