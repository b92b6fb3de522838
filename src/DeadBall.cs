/*
 * Drives a hazard's Animator and sound. Once startTime seconds (1 by default) have passed, it sets
 * the Animator's "Start" bool every frame. Its audio is muted whenever the object named "Cam" is
 * more than 30 units away. PlayIronBall plays the clip loaded from Resources "DeadBall".
 */
using UnityEngine;

public class DeadBall : MonoBehaviour
{
	public AudioClip DeadBallSound;

	public AudioSource mDeadBall;

	public Animator deadball;

	private float timer;

	public GameObject camPy;

	public float dbascam;

	public float startTime = 1f;

	private void Start()
	{
		this.camPy = GameObject.Find("Cam");
		this.mDeadBall = base.gameObject.GetComponent<AudioSource>();
		// Volume falls off linearly to silence at 60 units, though Update already mutes beyond 30.
		this.mDeadBall.rolloffMode = AudioRolloffMode.Linear;
		this.mDeadBall.playOnAwake = false;
		this.mDeadBall.maxDistance = 60f;
		this.DeadBallSound = (AudioClip)Resources.Load("DeadBall");
		this.mDeadBall.clip = this.DeadBallSound;
		this.deadball = base.gameObject.GetComponent<Animator>();
	}

	private void Update()
	{
		this.dbascam = Vector3.Distance(base.gameObject.transform.position, this.camPy.transform.position);
		if (this.dbascam > 30f)
		{
			this.mDeadBall.GetComponent<AudioSource>().mute = true;
		}
		else
		{
			this.mDeadBall.GetComponent<AudioSource>().mute = false;
		}
		this.timer += Time.deltaTime;
		if (this.timer >= this.startTime)
		{
			this.deadball.SetBool("Start", true);
		}
	}

	public void PlayIronBall()
	{
		this.mDeadBall.GetComponent<AudioSource>().Play();
	}
}
