/*
 * Spawns fireballs from a fixed pool at this position at intervals while the player is near, and
 * plays a looping fire sound. Start fills the pool with poolAmount inactive children and sets up
 * the audio. Update runs until coillisiontest.Finish destroys the spawner. It mutes the sound in
 * several game states and advances timer only inside a vertical window around the player. Each
 * time timer passes startTime, it releases the next pool slot.
 */
using UnityEngine;
using System.Collections.Generic;

public class FireInst : MonoBehaviour
{
    public bool onLadder;
    public GameObject fireball;
    public GameObject Player;
    public float playerDistance = 850f;
    public float minDistance = 250f;
    public float timer;
    public float startTime;
    public float Distance;
    public AudioClip fireBall;
    public AudioSource fireBall1As;
    public int poolAmount = 5;
    public List<GameObject> fireball_list;
    public int count = -1;
    public AudioSource FireBall_forAudioSourceMute;
    public float dbascam;
    public GameObject camPy;
    
	// Use this for initialization
	void Start ()
	{
	    camPy = GameObject.Find("Cam");
	    for (int i = 0; i < poolAmount; i++)
	    {
	        GameObject obj = Instantiate(fireball);
	        obj.transform.position = gameObject.transform.position;
            obj.transform.parent = gameObject.transform;
            obj.SetActive(false);
	        fireball_list.Add(obj);
	    }
	    
        Player = GameObject.Find("Capsule1/pit of death animations");
        FireBall_forAudioSourceMute = gameObject.GetComponent<AudioSource>();

        // If an AudioSource already exists, Start returns here, so the looping Play below only
        // happens for a source this script adds itself.
        if (gameObject.GetComponent<AudioSource>() == null)
        {
            gameObject.AddComponent<AudioSource>();
            fireBall1As = FireBall_forAudioSourceMute = gameObject.GetComponent<AudioSource>();
            fireBall1As.GetComponent<AudioSource>().clip = fireBall;
            fireBall1As.maxDistance = 300;
            fireBall1As.playOnAwake = false;
            fireBall1As.rolloffMode = AudioRolloffMode.Linear;
        }
        else { return; }
        fireBall1As.Play();
        fireBall1As.loop = true;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (coillisiontest.Finish)
        {
            Destroy(gameObject);
        }
        if (!coillisiontest.Finish)
        {

            dbascam = Vector3.Distance(gameObject.transform.position, camPy.transform.position);
            // The sound is muted when it is far from the camera, once the player falls under
            // gravity, on game over, while gameplayGUIBtns.Vidoad_stopBg is set, or when the
            // "mutebg" setting is 1.
            if (dbascam > 30 || coillisiontest.Finish || PlayerController.player.GetComponent<Rigidbody>().useGravity || coillisiontest.isgameover || gameplayGUIBtns.Vidoad_stopBg || PlayerPrefs.GetInt("mutebg") == 1)
            {
                FireBall_forAudioSourceMute.mute = true;
            }
            else
            {
                FireBall_forAudioSourceMute.mute = false;
            }
            Distance = transform.position.y - Player.transform.position.y;
            // Off a ladder, the window runs from 30 below to 40 above the player; on a ladder, the
            // upper bound is minDistance, 250 by default.
            if (Distance < 40 && Distance > -30 && !onLadder)
            {
                timer += Time.deltaTime;
            }
            if (Distance < minDistance && Distance > -30 && onLadder)
            {
                timer += Time.deltaTime;
            }
            if (timer > startTime)
            {
                // count starts at -1, so the first spawn uses slot 0; with poolAmount 5 it runs 0,
                // 1, 2, 3, 4 and then wraps to 0.
                if (count < poolAmount - 1)
                {
                    count++;
                }
                else
                {
                    count = 0;
                }
                // A pool slot that is still active is skipped for this tick, so at most poolAmount
                // fireballs are out at once. A reused one may have been left kinematic by
                // FireBallDestroy, so it is made to move again before it is set falling.
                if (!fireball_list[count].activeInHierarchy)
                {
                    fireball_list[count].transform.position = gameObject.transform.position;
                    fireball_list[count].SetActive(true);
                    fireball_list[count].gameObject.GetComponent<Rigidbody>().isKinematic = false;
                    // The ball starts with a unit downward velocity.
                    fireball_list[count].gameObject.GetComponent<Rigidbody>().velocity = Vector3.down;
                }
                timer = 0;
            }
        }
	}

    void OnGUI()
    {
    }

}
