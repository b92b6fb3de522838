/*
 * Plays a looping ambient clip chosen by the object's name: Drops for WaterDrops, WaterAmbiance
 * for Water, and FireAmbiance for Fire or fire_Torch, all loaded from Resources. Awake and Start
 * run the same setup, so playback begins in Awake and is restarted in Start. Update mutes the
 * source when it is more than 50 units from the Cam object, and it reassigns the clip each frame.
 */
using UnityEngine;

public class WOrld2Ambiance : MonoBehaviour {

    AudioClip avDrops;
    AudioClip avFire;
    AudioClip avWater;
    AudioSource avSrc;
    public GameObject camPy;
    public float dbascam;

	void Awake () 
    {
        camPy = GameObject.Find("Cam");
        avDrops = (AudioClip)Resources.Load("Drops");
        avFire = (AudioClip)Resources.Load("FireAmbiance");
        avWater = (AudioClip)Resources.Load("WaterAmbiance");
        avSrc = gameObject.GetComponent<AudioSource>();

        // Any other name keeps whatever clip the AudioSource already had.
        if (gameObject.name == "WaterDrops")
        {
            avSrc.clip = avDrops;
        }
        else if (gameObject.name == "Water")
        {
            avSrc.clip = avWater;
        }
        else if (gameObject.name == "Fire" || gameObject.name == "fire_Torch")
        {
            avSrc.clip = avFire;
        }

        avSrc.Play();
        // These settings are applied after Play, and the volume is read from AudioManager.Applysfx
        // only in Awake and Start, so later changes to it are not picked up.
        avSrc.maxDistance = 150;
        avSrc.volume = AudioManager.Applysfx;
        avSrc.loop = true;
	}

    void Start() {
        camPy = GameObject.Find("Cam");
        avDrops = (AudioClip)Resources.Load("Drops");
        avFire = (AudioClip)Resources.Load("FireAmbiance");
        avWater = (AudioClip)Resources.Load("WaterAmbiance");
        avSrc = gameObject.GetComponent<AudioSource>();

        if (gameObject.name == "WaterDrops")
        {
            avSrc.clip = avDrops;
        }
        else if (gameObject.name == "Water")
        {
            avSrc.clip = avWater;
        }
        else if (gameObject.name == "Fire" || gameObject.name == "fire_Torch")
        {
            avSrc.clip = avFire;
        }

        avSrc.Play();
        avSrc.maxDistance = 150;
        avSrc.volume = AudioManager.Applysfx;
        avSrc.loop = true;
    }
	
	void Update ()
    {
        dbascam = Vector3.Distance(gameObject.transform.position, camPy.transform.position);

        // The source is muted rather than stopped, so the loop keeps running silently and is heard
        // again once the camera is back within 50 units.
        if (dbascam > 50)
        {
            avSrc.GetComponent<AudioSource>().mute = true;
        }
        else
        {
            avSrc.GetComponent<AudioSource>().mute = false;
        }

        if (gameObject.name == "WaterDrops")
        {
            avSrc.clip = avDrops;
        }
        else if (gameObject.name == "Water")
        {
            avSrc.clip = avWater;
        }
        else if (gameObject.name == "Fire" || gameObject.name == "fire_Torch")
        {
            avSrc.clip = avFire;
        }
	}
}
