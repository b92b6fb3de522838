/*
 * Drives a snake hazard that loops its emerge animation once the player comes within range, and
 * plays a hit that makes the player fall after the player's hand enters its trigger. Update mutes
 * audio by camera distance. Then, unless PlayerPrefs "paused" is nonzero, it moves through three
 * stages: looping while start_loop is set, hitting while start_hit is set, and a forced fall once
 * FallTimer passes 2.8. OnTriggerEnter and OnTriggerExit set and clear start_hit and reset the
 * counters. The static FallOff, isSnake and status flags expose the outcome to other scripts.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    /// <summary>
    /// This is static, so it keeps its value across instances and scene loads; it is set to
    /// "detected" on a forced fall and is never reset here.
    /// </summary>
    public static string status = "first";
    public float rand_snakeloop;
    public float timer;
    public float attackTimer;
    public float FallTimer;
    public float delay = 1;
    public float distance;
    public GameObject Player;
    public GameObject SnakeSound;
    public GameObject camPy;
    public bool start_loop;
    public bool start_hit;
    public bool back_anim;
    public bool sudden_hit;
    public AudioClip hitsound;
    public AudioClip fallsound;
    public AudioClip SnakeSounds;
    public AudioClip SnakeOut;
    public AudioSource mSnakeAS;
    public static bool FallOff;
    public static bool isSnake;
    public float dbascam;
    PlayerController playerscript;
    /// <summary>
    /// i and j make the hit animation and the player fall happen only once per trigger entry; both
    /// are reset to 0 on enter and on exit.
    /// </summary>
    int i, j;
    bool once;
	// Use this for initialization
	void Start () 
    {
        camPy = GameObject.Find("Cam");
        once = false;
        playerscript = GameObject.Find("Capsule1").GetComponent<PlayerController>();
        isSnake = false;
        SnakeSounds = (AudioClip)Resources.Load("Snake1");
        SnakeOut = (AudioClip)Resources.Load("Snakeout");
        mSnakeAS = gameObject.GetComponent<AudioSource>();
        mSnakeAS.rolloffMode = AudioRolloffMode.Linear;
        mSnakeAS.maxDistance = 150;
	    Player = GameObject.Find("Capsule1/pit of death animations");
        start_loop = false;
        start_hit = false;
        sudden_hit = false;
        FallOff = false;
        i = 0;
        j = 0;
	}

    // Update is called once per frame
    void Update()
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
        if (PlayerPrefs.GetInt("paused") == 0)
        {
            if (Player.GetComponent<Rigidbody>().useGravity && !once)
            {
                once = true;
            }
            // This is reached when the slower attack path below has pushed FallTimer past 2.8
            // without a sudden hit. FallTimer grows 0.1 per frame once attackTimer passes 1.5 s,
            // so the fall comes about 29 frames later.
            if (FallTimer > 2.8f && !sudden_hit)
            {
                Player.GetComponent<Animation>().Play("Hit_Fall");
                Player.GetComponent<Animation>()["Hit_Fall"].speed = 1f;
                FallOff = true;
                isSnake = true;
                Player.GetComponent<Rigidbody>().useGravity = true;
                Player.GetComponent<Rigidbody>().isKinematic = false;
                playerscript.enabled = false;
                back_anim = true;
                coillisiontest.life = false;
                attackTimer = 0;
                FallTimer = 0;
                status = "detected";
            }

            // Only the vertical gap counts; a snake less than 26 units above the player starts its
            // loop and switches its clip to SnakeOut.
            distance = transform.position.y - Player.transform.position.y;

            if (distance < 26)
            {
                start_loop = true;
                mSnakeAS.clip = SnakeOut;
            }

            if (start_loop && !start_hit)
            {
                // Once a fall has set back_anim, the loop is never restarted. Otherwise it replays
                // after delay seconds of idle time, counted only while the animation is stopped.
                if (timer >= delay && !back_anim)
                {
                    mSnakeAS.Play();
                    gameObject.GetComponent<Animation>().Play("SnakeLoop");
                    gameObject.GetComponent<Animation>()["SnakeLoop"].speed = 1f;
                    timer = 0;
                }
                else if (!GetComponent<Animation>().IsPlaying("SnakeLoop"))
                {
                    mSnakeAS.Stop();
                    timer += Time.deltaTime;
                }
            }
            if (start_hit)
            {
                // Sudden hit: the hand arrived while the loop clip was still before 5.5 s.
                // FallTimer gains 0.1 each frame, so the player falls after roughly 11 frames, and
                // the early return skips the slower attackTimer path.
                if (GetComponent<Animation>().IsPlaying("SnakeLoop") || sudden_hit)
                {
                    if (gameObject.GetComponent<Animation>()["SnakeLoop"].time < 5.5f)
                    {
                        FallTimer += 0.1f;
                        if (FallTimer > 1f && j == 0)
                        {
                            Player.GetComponent<Animation>().Play("Hit_Fall");
                            Player.GetComponent<Animation>()["Hit_Fall"].speed = 1.5f;
                            isSnake = true;
                            Player.GetComponent<Rigidbody>().useGravity = true;
                            Player.GetComponent<Rigidbody>().isKinematic = false;
                            playerscript.enabled = false;
                            back_anim = true;
                            j++;
                        }

                        if (i == 0)
                        {
                            gameObject.GetComponent<Animation>().Play("SnakeHit");
                            gameObject.GetComponent<Animation>()["SnakeHit"].speed = 1.8f;
                            GetComponent<AudioSource>().PlayOneShot(hitsound);
                            i++;
                        }
                        sudden_hit = true;
                        return;
                    }
                }

                // This is the slower path, used when the loop was not playing. After 1.5 s of
                // contact the hit plays, and FallTimer feeds the forced-fall check at the top of
                // Update.
                attackTimer += Time.deltaTime;
                if (attackTimer > 1.5f)
                {
                    FallTimer += 0.1f;
                    if (i == 0)
                    {
                        gameObject.GetComponent<Animation>().Play("SnakeHit");
                        gameObject.GetComponent<Animation>()["SnakeHit"].speed = 1f;
                        GetComponent<AudioSource>().PlayOneShot(hitsound);
                        i++;
                    }

                }
            }
        }
    }

    void OnTriggerEnter(Collider collision)
    {
        if (collision.GetComponent<Collider>().tag == "PlayerHand")
        {
            start_hit = true;
            timer = 0;
            i = 0;
            j = 0;
        }
    }
    /// <summary>
    /// Leaving the trigger clears all hit state, so a partial attack starts over on the next
    /// contact.
    /// </summary>
    void OnTriggerExit(Collider collision)
    {
        if (collision.GetComponent<Collider>().tag == "PlayerHand")
        {
            start_hit = false;
            timer = 0;
            i = 0;
            j = 0;
            sudden_hit = false;
            attackTimer = 0;
            FallTimer = 0;
        }
    }
}
