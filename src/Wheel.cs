/*
 * Spins the object about its Y axis at a steady rate and starts the wheel and glow animations once
 * the wheel is at most 45 units higher than the player. Start loads WheelAudio and loops it on the
 * object's AudioSource, and Update mutes that source when the Cam object is more than 30 units
 * away.
 */
using UnityEngine;

public class Wheel : MonoBehaviour
{
    float rotate;
    float timer;

    public Animator wheel;
    public Animator wheelGlow;

    public AudioClip WheelSound;
    public AudioSource mWheelaudio;
    
    
    GameObject player;
    float speed = 5;

    public float distance;

    public GameObject camPy;
    public float dbascam;

    public float delay = 0.1f;
    public float animSpeed = 1.0f;


    void Start()
    {
        GetComponent<Animator>().applyRootMotion = false;
        camPy = GameObject.Find("Cam");
        delay = 0.1f;
        
        WheelSound = (AudioClip)Resources.Load("WheelAudio");
        mWheelaudio = gameObject.GetComponent<AudioSource>();
        mWheelaudio.maxDistance = 150;
        wheel = gameObject.GetComponent<Animator>();
        // The player is found by hierarchy path, and Update reads its position every frame.
        player = GameObject.Find("Capsule1/pit of death animations");
        mWheelaudio.clip = WheelSound;
        mWheelaudio.Play();
        mWheelaudio.loop = true;
    }

    void Update()
    {
        dbascam = Vector3.Distance(gameObject.transform.position, camPy.transform.position);

        if (dbascam > 30)
        {
            mWheelaudio.GetComponent<AudioSource>().mute = true;
        }
        else
        {
            mWheelaudio.GetComponent<AudioSource>().mute = false;
        }

        distance = (gameObject.transform.position.y - player.transform.position.y);

        // rotate grows by speed a second, so the wheel turns at a steady 225 degrees a second
        // whatever the frame times.
        rotate += speed * Time.deltaTime;
        timer += Time.deltaTime;
        transform.eulerAngles = new Vector3(0, rotate * 45, 0);

        // timer only grows, so after the first 0.1 s this check depends on distance alone, and the
        // Start bools and speeds are set again every frame while it holds.
        if (distance <= 45 && timer > delay)
        {
            wheel.SetBool("Start", true);
            wheelGlow.SetBool("Start", true);
            wheel.speed = animSpeed;
            wheelGlow.speed = animSpeed;
        }
    }

    public void PlayAudio()
    {
    }
}
