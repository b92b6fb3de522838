using UnityEngine;

public class ObstDeadPin : MonoBehaviour 
{

	public float Timer;
	public float delay = 2f;
	public float distance;
	public bool reset;
	public Animator anim;
	public AudioClip DeadPinSound;
	public AudioSource mBlade;
	public GameObject player;
	public GameObject camPy;
	public float dbascam; //distance between pin and camera

	private BoxCollider box_cli;

	//setting the parameters of the audio source and animation
	void Start()
	{
		// Root motion is off so the swing animation cannot move the pin's own transform.
		gameObject.GetComponent<Animator> ().applyRootMotion = (false);

		camPy = GameObject.Find("Cam");

		mBlade = gameObject.GetComponent<AudioSource>();
		mBlade.rolloffMode = AudioRolloffMode.Linear;
		mBlade.maxDistance = 60f;
		mBlade.clip = DeadPinSound;
		anim = gameObject.GetComponent<Animator>();


		player = GameObject.Find ("Capsule1/pit of death animations");

		// A kinematic Rigidbody without gravity lets the trigger collider raise OnTriggerEnter
		// while physics never moves the pin.
		gameObject.AddComponent<Rigidbody> ();
		gameObject.GetComponent<Rigidbody> ().useGravity = (false);
		gameObject.GetComponent<Rigidbody> ().isKinematic = (true);

		mBlade.GetComponent<AudioSource> ().Play();

		box_cli = gameObject.GetComponent<BoxCollider> ();

		box_cli.size = new Vector3 (2f, 2f, 2f);
	}

	//the sound is muted when the pin is far from the camera.
	//while the player is within range, the kill animation plays after the delay and the collider is disabled near its end, then the timer restarts.
	void Update () 
	{
		dbascam = Vector3.Distance (gameObject.transform.position, camPy.transform.position);

		// Muted beyond 30 units from the camera, although linear rolloff would still be audible up
		// to 60.
		if (dbascam > 30f) 
		{
			mBlade.GetComponent<AudioSource>().mute = true;
		} 
		else
		{
			mBlade.GetComponent<AudioSource>().mute = false;
		}


		// Only height counts: active while the pin is at most 50 above and less than 20 below the
		// player.
		distance = (gameObject.transform.position.y - player.transform.position.y);

		// The timer freezes while the "paused" pref is nonzero.
		if (PlayerPrefs.GetInt("paused") == 0)
		{
			if (distance <= 50f && distance > -20f) {
				Timer += Time.deltaTime;
				

				// With delay 2, Kill is held from 2 to 3.5 s, the collider goes off after 3 s, and
				// the first frame past 3.5 s resets everything.
				if (Timer > (delay) && Timer < (delay + 1.5f)) {
					anim.SetBool ("Kill", true);
					
					if (Timer > (delay + 1f)) {
						gameObject.GetComponent<Collider> ().enabled = false;
					}

					reset = true;
				} else if (reset == true) {
					anim.SetBool ("Kill", false);
					anim.SetBool ("Kill", false);
					gameObject.GetComponent<Collider> ().enabled = true;
					Timer = 0;
					reset = false;
				}
			
			}
		}
	}

	void OnTriggerEnter(Collider collision)
	{
		// Touching the hand makes the player's body dynamic and gravity-driven, so it drops.
		if (collision.GetComponent<Collider> ().gameObject.tag == "PlayerHand") 
		{
			PlayerController.player.GetComponent<Rigidbody> ().useGravity = true;
			PlayerController.player.GetComponent<Rigidbody> ().isKinematic = false;
		}
	}
		
	//plays the blade sound once.
	public void PlayAudio(){
		mBlade.GetComponent<AudioSource> ().PlayOneShot (DeadPinSound);
	}
}
