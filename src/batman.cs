/*
 * Spawns waves of bat prefabs from this object while the player is vertically near it, or at any
 * distance when isMenu is set. After a 2 second wait in range, it instantiates one bat every fifth
 * frame facing one of three yaws, Y1, Y2 or Y3, which are picked by object name. When the wave is
 * done it resets and waits again. The static inst_bat is true while a wave is being spawned.
 * Nothing runs while coillisiontest.Finish is set, and spawning stops while the paused key is
 * nonzero.
 */
using UnityEngine;

//creates surprises
public class batman : MonoBehaviour
{

    //surprises
    public GameObject player;
    public GameObject bat;
    public int inst_time;
    int gen_bats;
    /// <summary>
    /// generated counts the bats spawned in the current wave; x, y and z are the yaw offsets read
    /// only by BatCubes15.
    /// </summary>
    public int generated, x, y, z;

    public int rand_angle;
    public float distance;
    public float timer;

    /// <summary>
    /// This is static, so every spawner sets and clears the same flag.
    /// </summary>
    public static bool inst_bat;

    //rotate
    public Quaternion angle1, angle;
    public float Y1;
    public float Y2;
    public float Y3;

    //sound
    public AudioClip batcave;
    public AudioSource BatAs;
    public GameObject camPy;
    public float dbascam ;
    public bool isMenu = false;

	public float Delay = 100;
    void Start()
    {
        BatAs = gameObject.GetComponent<AudioSource>();
        (BatAs).GetComponent<AudioSource>().clip = batcave;
        camPy = GameObject.Find("Cam");
        // Random.Range with int bounds excludes the upper bound, so gen_bats is 4; because a wave
        // keeps spawning while generated is at most 4, each wave has five bats.
        gen_bats = UnityEngine.Random.Range(4, 5);
        timer = 0;
        player = GameObject.FindGameObjectWithTag("Player"); //getting the player here
        angle.y = 160;
        angle.x = 0;
        angle.z = 360;
    }

    void Update()
    {
        if    (!coillisiontest.Finish)
        { 
        dbascam = Vector3.Distance(gameObject.transform.position, camPy.transform.position);

        if (!isMenu)
        {
            // Within 30 units, the sound is unmuted and set to the settings volume unless
            // isFinish, gravity on the player, isgameover and Vidoad_stopBg are all true; in that
            // case the mute state is left as it was.
            if (dbascam > 30)
            {
                (BatAs).GetComponent<AudioSource>().mute = true;
            }
            else
       if (!coillisiontest.isFinish || !PlayerController.player.GetComponent<Rigidbody>().useGravity
            || !coillisiontest.isgameover || !gameplayGUIBtns.Vidoad_stopBg)
           {
                (BatAs).GetComponent<AudioSource>().mute = false;
                (BatAs).GetComponent<AudioSource>().volume = New_worldSelection.sfxVolume;
            }
        }

        // Angle setup and spawning run only while the paused key is 0, but the sound check above
        // still runs during a pause.
        if (PlayerPrefs.GetInt("paused") == 0)
        {

            // Each BatCubes name sets three spawn yaws as offsets from this transform's
            // rotation.y, which is the quaternion component, not an Euler angle; names not listed
            // keep the previous Y values.
            if (gameObject.name == "BatCubes1")
            {
                Y1 = (gameObject.transform.rotation.y);
                Y2 = (gameObject.transform.rotation.y) - 60;
                Y3 = (gameObject.transform.rotation.y) + 20;
            }
            if (gameObject.name == "BatCubes2")
            {
                Y1 = (gameObject.transform.rotation.y) + 20;
                Y2 = (gameObject.transform.rotation.y) + 60;
                Y3 = (gameObject.transform.rotation.y) + 90;
            }
            if (gameObject.name == "BatCubes3")
            {
                Y1 = (gameObject.transform.rotation.y) + 80;
                Y2 = (gameObject.transform.rotation.y) + 50;
                Y3 = (gameObject.transform.rotation.y) + 40;
            }
            if (gameObject.name == "BatCubes4")
            {
                Y1 = (gameObject.transform.rotation.y) + 80;
                Y2 = (gameObject.transform.rotation.y) + 50;
                Y3 = (gameObject.transform.rotation.y) + 20;
            }
            if (gameObject.name == "BatCubes5")
            {
                Y1 = (gameObject.transform.rotation.y) + 70;
                Y2 = (gameObject.transform.rotation.y) + 90;
                Y3 = (gameObject.transform.rotation.y) + 30;
            }
            if (gameObject.name == "BatCubes6")
            {
                Y1 = (gameObject.transform.rotation.y) - 120;
                Y2 = (gameObject.transform.rotation.y) - 160;
                Y3 = (gameObject.transform.rotation.y) - 180;
            }
            if (gameObject.name == "BatCubes7")
            {
                Y1 = (gameObject.transform.rotation.y) + 150;
                Y2 = (gameObject.transform.rotation.y) + 60;
                Y3 = (gameObject.transform.rotation.y) + 100;
            }
            if (gameObject.name == "BatCubes8")
            {
                Y1 = (gameObject.transform.rotation.y) + 150;
                Y2 = (gameObject.transform.rotation.y) + 130;
                Y3 = (gameObject.transform.rotation.y) + 180;
            }
            if (gameObject.name == "BatCubes9")
            {
                Y1 = (gameObject.transform.rotation.y) + 150;
                Y2 = (gameObject.transform.rotation.y) + 130;
                Y3 = (gameObject.transform.rotation.y) + 150;
            }
            if (gameObject.name == "BatCubes10")
            {
                Y1 = (gameObject.transform.rotation.y) + 90;
                Y2 = (gameObject.transform.rotation.y) + 50;
                Y3 = (gameObject.transform.rotation.y);
            }
            if (gameObject.name == "BatCubes11")
            {
                Y1 = (gameObject.transform.rotation.y) + 110;
                Y2 = (gameObject.transform.rotation.y) + 80;
                Y3 = (gameObject.transform.rotation.y) + 180;
            }
            if (gameObject.name == "BatCubes12")
            {
                Y1 = (gameObject.transform.rotation.y) - 100;
                Y2 = (gameObject.transform.rotation.y) - 140;
                Y3 = (gameObject.transform.rotation.y) - 160;
            }
            if (gameObject.name == "BatCubes13")
            {
                Y1 = (gameObject.transform.rotation.y) ;
                Y2 = (gameObject.transform.rotation.y) - 30;
                Y3 = (gameObject.transform.rotation.y) - 60;
            }
            if (gameObject.name == "BatCubes14")
            {
                Y1 = (gameObject.transform.rotation.y) - 100;
                Y2 = (gameObject.transform.rotation.y) - 140;
                Y3 = (gameObject.transform.rotation.y) - 160;
            }
            if (gameObject.name == "BatCubes15")
            {
                Y1 = (gameObject.transform.rotation.y) + x;
                Y2 = (gameObject.transform.rotation.y) + y;
                Y3 = (gameObject.transform.rotation.y) + z;
            }

            // In menu mode distance is never updated, and the range check below passes through
            // isMenu instead.
            if (!isMenu)
            {
                distance = (gameObject.transform.position.y - player.transform.position.y);
            }

            // distance is this spawner's height minus the player's, so spawning runs from just
            // under 15 units below the player up to 39 units above.
            if ((distance > -15 && distance <= 39)||isMenu) //check the distance of the enemy from the player
            {
                
                // timer counts only while in range, so leaving range pauses the 2 second wait
                // rather than resetting it.
                timer += Time.deltaTime;
                if (timer > 2) //pauses before generating object
                {
                    inst_bat = true; //true when bats are spawned(for sound)
                    if (generated <= gen_bats)  //producing random number of bats
                    {
                        // inst_time counts frames, not seconds: it goes 0, 1, 2, 3, 4 and spawns
                        // on the frame it is 4, so a bat appears every fifth frame at any frame
                        // rate.
                        if (inst_time > 3) { // for how long
                            // Int Range(1, 4) gives 1, 2 or 3, one for each of the three yaws.
                            rand_angle = UnityEngine.Random.Range(1, 4); // randomizing bat's spawn direction
                           
                            // Unless mutebg is 1, the sound starts only when the source is not
                            // playing: menu spawners use PlayOneShot of batcave, and in-game ones
                            // Play the source's assigned clip.
                            if (PlayerPrefs.GetInt("mutebg") != 1)
                            {
                                if (!(BatAs).GetComponent<AudioSource>().isPlaying  && isMenu)
                                {
                                    GetComponent<AudioSource>().PlayOneShot(batcave);
                                }
                                if (!(BatAs).GetComponent<AudioSource>().isPlaying && !isMenu)
                                {
                                    (BatAs).GetComponent<AudioSource>().Play();
                                }
                            }

                            if (rand_angle == 1)
                            {
                                Instantiate(bat, transform.position, Quaternion.Euler(new Vector3(0, Y1, 0)));
                                // This tags the spawner itself as Clones, not the new bat.
                                gameObject.tag = "Clones";
                            }
                            if (rand_angle == 2)
                            {
                                Instantiate(bat, transform.position, Quaternion.Euler(new Vector3(0, Y2, 0)));
                                gameObject.tag = "Clones";
                            }
                            if (rand_angle == 3)
                            {
                                Instantiate(bat, transform.position, Quaternion.Euler(new Vector3(0, Y3, 0)));
                                gameObject.tag = "Clones";
                            }

                            generated += 1;
                            inst_time = 0;
                        }
                        else
                        {
                            inst_time += 1;
                        }
                    }
                    else
                    {
                        // Once generated passes gen_bats, the wave ends: the counters reset, timer
                        // returns to 0 so the next wave waits 2 seconds again, and inst_bat is
                        // cleared.
                        generated = 0;
                        gen_bats = UnityEngine.Random.Range(4, 5);
                        timer = 0;
                        inst_bat = false;
                    }
                }
            }
        }
    }
  }
}
