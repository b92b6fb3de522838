/*
 * Starts a stone's hide animation after startTimer seconds by setting the "enter" bool on the hide
 * animator, and mutes its sound when the stone is more than 30 units from the camera. Playsound is
 * public and plays the moving clip assigned in Start.
 */
using UnityEngine;

public class HidingStone : MonoBehaviour
{
    public Animator hide;
    public float timer;
    public float startTimer;
    public float Distance;
    public AudioClip movingAudio;
    public GameObject Player;
    public bool start;
    private AudioSource sound;
    private Animator anim;
    public bool onCollider;
    public GameObject childCollider;
    public GameObject camPy;
    public float dbascam;
	// Use this for initialization
	void Start ()
	{
        anim = GetComponent<Animator>();
        anim.applyRootMotion = false;
        camPy = GameObject.Find("Cam");
	    Player = GameObject.Find("Capsule1/pit of death animations");
        sound = gameObject.GetComponent<AudioSource>();
        sound.clip = movingAudio;
        sound.enabled = true;
	}
	
	// Update is called once per frame
	void Update ()
	{
        dbascam = Vector3.Distance(gameObject.transform.position, camPy.transform.position);
        if (dbascam > 30)
        {
            GetComponent<AudioSource>().mute = true;
        }
        else
        {
            GetComponent<AudioSource>().mute = false;
        }
        timer += Time.deltaTime;

        if (timer > startTimer)
        {
            // The bool is set again on every frame after the delay, and start records that the
            // stone has begun to hide.
            hide.SetBool("enter", true);
            start = true;
        }
        Distance = transform.position.y - Player.transform.position.y;
	}

    public void Playsound()
    {
        GetComponent<AudioSource>().Play();
    }
}
