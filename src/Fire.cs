/*
 * Runs a fire jet that bursts on a random cycle and, while burning, can set the player on fire
 * through its trigger. Update mutes audio by camera distance, waits startTime seconds, then
 * alternates burning and idle phases. It turns the particle emission and the collider on together,
 * so only a visible flame can hit. OnTriggerEnter records the hit, and on the following frames
 * Update hands the player's Rigidbody to gravity; the static isfire and isfireH flags carry this
 * to other scripts and are reset in Start.
 */
using UnityEngine;

public class Fire : MonoBehaviour
{
    public float timer;
    public float startTime;
    public float startTimer;
    public float randomTime;
    public float randomDelay;
    public float distance;
    public float dtimer;
    public AudioClip FireSound;
    public AudioClip FallSound;
    public AudioSource mFireAs;

    public Color colour;
    public static bool isfire = false;
    public static bool isfireH;
    public GameObject Player;
    public GameObject PlayerFire;
    public float dbascam;
    public GameObject camPy;
    int i;
	// Use this for initialization
    bool isfired;
	void Start () 
    {
        camPy = GameObject.Find("Cam");
        isfire = false;
        isfireH = false;
        isfired = false;
        mFireAs = gameObject.GetComponent<AudioSource>();
        mFireAs.rolloffMode = AudioRolloffMode.Linear;
        mFireAs.maxDistance = 60;
        Player = GameObject.Find("Capsule1/pit of death animations");
        // The int overload of Random.Range excludes its maximum, so the start delay is 1, 2 or 3
        // seconds.
        startTime = UnityEngine.Random.Range(1, 4);
        randomTime = UnityEngine.Random.Range(0.5f, 1.5f);
        randomDelay = UnityEngine.Random.Range(1.1f, 1.3f);
        gameObject.GetComponent<Collider>().enabled = false;
        Collect_coll.OnRocket = false;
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
        if (isfired)
        {
            dtimer += Time.deltaTime;

            // After a hit, the player is released to fall on each frame unless
            // PlayerController.dntfall is set; a horizontal jet, checked next, ignores that flag.
            if (!PlayerController.dntfall)
            {
                Player.GetComponent<Rigidbody>().useGravity = true;
                Player.GetComponent<Rigidbody>().isKinematic = false;
                isfire = true;
            }

        }
        if (isfireH)
        {
            Player.GetComponent<Rigidbody>().useGravity = true;
            Player.GetComponent<Rigidbody>().isKinematic = false;
        }
        distance = transform.position.y - Player.transform.position.y;

        startTimer += Time.deltaTime;

        if (startTimer >= startTime)
        {
            timer += Time.deltaTime;

            // Example: with randomTime 1.0 and randomDelay 1.2, the flame burns from 0 to 1.0 s
            // and is off until 2.2 s. Then both values are re-rolled and the cycle restarts, and i
            // lets the sound play once per burst.
            if (timer <= randomTime)
            {
                gameObject.GetComponent<ParticleSystem>().enableEmission = true;
                GlowEffect(true);
                if (i == 0)
                {
                    GetComponent<AudioSource>().PlayOneShot(FireSound);
                    i++;
                }
                gameObject.GetComponent<Collider>().enabled = true;
            }
            else if (timer >= randomDelay + randomTime)
            {
                randomTime = UnityEngine.Random.Range(0.5f, 1.5f);
                randomDelay = UnityEngine.Random.Range(1.1f, 1.3f);
                timer = 0;
                i = 0;
            }
            else
            {
                GlowEffect(false);
                gameObject.GetComponent<ParticleSystem>().enableEmission = false;
                gameObject.GetComponent<Collider>().enabled = false;

            }
        }
        else
        {
            gameObject.GetComponent<ParticleSystem>().enableEmission = false;
            gameObject.GetComponent<Collider>().enabled = false;
        }
	}

    void GlowEffect(bool on)
    {
        if (on)
        {
            // Steps of 0.04 can overshoot slightly past 1, or below 0, before the check stops
            // them.
            if (colour.a < 1)
            {
                colour.a += 0.04f;
            }
        }
        else
        {
            if (colour.a > 0)
            {
                colour.a -= 0.04f;
            }
        }


    }

    public bool ishorizontal;
    void OnTriggerEnter(Collider collision)
    {
        if (collision.GetComponent<Collider>().tag == "PlayerHand")
        {
            PlayerFire.SetActive(true);
            isfired = true;
            if (ishorizontal)
            {
                isfireH = true;
            }
        }
    }
}
