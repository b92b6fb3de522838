/*
 * Gives the object a looping ambient sound chosen by its name. The name is checked for Fire, then
 * Drops, then Water, and the match picks a clip loaded from Resources. The source uses linear
 * rolloff out to 150 units.
 */
using UnityEngine;

public class Ambiance : MonoBehaviour {

	public AudioClip fireAmbient, waterAmbient, Drops;
	public AudioSource Ambias;

	// Use this for initialization
	void Start () {
		// Setup runs only when this script adds the AudioSource itself. An object that already has
		// one keeps it unchanged.
		if(gameObject.GetComponent<AudioSource>() == null)
			gameObject.AddComponent<AudioSource>();
		else
			return;

		Ambias = gameObject.GetComponent<AudioSource>();
		fireAmbient = (AudioClip)Resources.Load ("FireAmbient");
		waterAmbient = (AudioClip)Resources.Load("WaterAmbient");
		Drops=(AudioClip)Resources.Load("Drops");
		if(gameObject.name.Contains("Fire"))
			 Ambias.GetComponent<AudioSource> ().clip = fireAmbient;
		else if (gameObject.name.Contains("Drops"))
			Ambias.GetComponent<AudioSource> ().clip = Drops;
		else if (gameObject.name.Contains("Water"))
			Ambias.GetComponent<AudioSource> ().clip = waterAmbient;

		Ambias.playOnAwake = false;
		Ambias.rolloffMode=AudioRolloffMode.Linear;
		Ambias.maxDistance=150f;
		Ambias.Play ();
		Ambias.loop = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
