/*
 * A lizard that starts a looping sound and walks forward once the player's hand is seen below it.
 * It is removed if the saved checkpoint is already past its own.
 */
using UnityEngine;

public class Lizard : MonoBehaviour {


	public bool follow;
	public float speed=0.1f;
	public float animspeed=1f;
	public int checkpointNo;
	public AudioClip salaSound;

	public AudioSource mSala;
	public GameObject camPy;
	public float dbascam;
	// Use this for initialization
	void Start () {
		camPy = GameObject.Find ("Cam");


		// Destroy takes effect at the end of the frame, so the rest of Start still runs.
		if (PlayerPrefs.GetInt ("checkpoint") > checkpointNo){
			Destroy(this.gameObject);
		}

		mSala = gameObject.transform.GetComponent<AudioSource>();
		mSala.maxDistance = 150;
		mSala.rolloffMode = AudioRolloffMode.Linear;
		salaSound = (AudioClip)Resources.Load("SalaSound");
		mSala.GetComponent<AudioSource>().clip = salaSound;
		mSala.Play();
		mSala.loop = true;

	}
	
	// Update is called once per frame
	void Update () {
		dbascam=Vector3.Distance (gameObject.transform.position, camPy.transform.position);
		// The sound is muted beyond 30 units from the "Cam" object.
		if (dbascam > 30) {
			mSala.GetComponent<AudioSource>().mute=true;
		}
		else
		{
			mSala.GetComponent<AudioSource>().mute=false;
		}

		RaycastHit hit;
		// Casts 60 units straight down. Once a "PlayerHand" collider is hit, follow stays true.
		if(Physics.Raycast(transform.position, - Vector3.up, out hit, 60)) {
			if(hit.collider.tag == "PlayerHand") {
			follow=true;	
			}
			

					
		}
		if (follow)
		{
				// The pause check guards only the Translate line, so the walk animation keeps
				// playing while paused. speed × 60 × deltaTime means a speed of 0.1 moves 6 units
				// per second.
				if (PlayerPrefs.GetInt("paused")==0)
					
					gameObject.transform.Translate(0, 0, speed * 60 * Time.deltaTime);
					
	
					transform.GetComponent<Animation>().Play("walk");
					transform.GetComponent<Animation>()["walk"].speed=animspeed;
				}
			
		}
	

}
