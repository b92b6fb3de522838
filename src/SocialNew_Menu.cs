/*
 * Slides a group of social buttons out from the origin when the menu opens and back when it
 * closes. Start caches scene objects by name and sets the static instance. Update moves each of
 * the first three children of the "Social_Btns" object toward its target every frame.
 * Social_ToggleSettings flips IsSettings, plays the click and music sounds, and writes static
 * fields that other classes share.
 */
using UnityEngine;

public class SocialNew_Menu : MonoBehaviour {
    public static SocialNew_Menu instance;
    public GameObject toggler;
    public GameObject Player;
    public GameObject ButtClick;
    public GameObject ButtTrig;
    public GameObject SoundBoy;
    public GameObject Social_sett_options;
    public bool IsSettings;
    public Vector3[] PosMatrix;
    string TextHitted;
    bool IsHit;
    bool Onetime;
    public AudioSource Soaudio;
    // Use this for initialization

    void Start () {
        instance = this;
        SoundBoy = GameObject.Find("SoundObject");
        toggler = GameObject.Find("Toggler1");
        ButtClick = GameObject.Find("Social");
        Soaudio = ButtClick.GetComponent<AudioSource>();
        Social_sett_options = GameObject.Find("Social_Btns");
        // The targets are 150 units apart, going upward. Child i moves to PosMatrix[i], so
        // Social_Btns needs at least three children.
        PosMatrix = new Vector3[3] { new Vector3(0, 150, 0), new Vector3(0, 300, 0), new Vector3(0, 450, 0) };
    }
    
    // Update is called once per frame
    void Update () {
        if (IsSettings)
        {
            for (int i = 0; i < PosMatrix.Length; i++)
            {
               // A Lerp factor of 5 * deltaTime closes part of the remaining gap each frame, about
               // 8% at 60 fps, which gives an ease-out.
               Social_sett_options.transform.GetChild(i).transform.localPosition = Vector3.Lerp(Social_sett_options.transform.GetChild(i).transform.localPosition, PosMatrix[i], 5 * Time.deltaTime);
            }
        }
        else
        {
            for (int i = 0; i < PosMatrix.Length; i++)
            {
                Social_sett_options.transform.GetChild(i).transform.localPosition = Vector3.Lerp(Social_sett_options.transform.GetChild(i).transform.localPosition, new Vector3(0,0,0), 5 * Time.deltaTime);
            }
        }
    }
    public void Social_ToggleSettings()
    {
        Soaudio.Play();
        gameplayGUIBtns.Switch_Home = false;
        if (!IsSettings)
        {
            IsSettings = true;
            New_worldSelection.BackChange = 10;
            // The music volume is the shared setting minus the fader's alpha, so 1 minus 0.3 gives
            // 0.7.
            SoundBoy.GetComponent<AudioSource>().volume = New_worldSelection.musicVolume - Fader.alpha;
            SoundBoy.GetComponent<AudioSource>().Play();
        }
        else
        {
            SoundBoy.GetComponent<AudioSource>().volume = New_worldSelection.musicVolume - Fader.alpha;
            SoundBoy.GetComponent<AudioSource>().Play();
            IsSettings = false;
        }
    }
}
