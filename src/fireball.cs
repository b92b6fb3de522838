/*
 * Loops this object's AudioSource from Start. Each frame it mutes the source when the Cam object
 * is more than 30 units away, when Finish or isgameover is set, when the player's Rigidbody uses
 * gravity, when Vidoad_stopBg is set, or when mutebg is 1; otherwise it unmutes it.
 */
using UnityEngine;

public class fireball : MonoBehaviour
{
    public AudioSource fireBallAs;
    AudioSource fireBall2As;

    public GameObject camPy;
    public float dbascam;

    void Start()
    {
        camPy = GameObject.Find("Cam");
        fireBallAs = gameObject.GetComponent<AudioSource>();
        fireBallAs.Play();
        fireBallAs.loop = true;
    }

    void Update()
    {
        dbascam = Vector3.Distance(gameObject.transform.position, camPy.transform.position);

        if (dbascam > 30 || coillisiontest.Finish || PlayerController.player.GetComponent<Rigidbody>().useGravity || 
            coillisiontest.isgameover || gameplayGUIBtns.Vidoad_stopBg || PlayerPrefs.GetInt("mutebg")==1)
        {
            (fireBallAs).GetComponent<AudioSource>().mute = true;
        }
        else
        {
            (fireBallAs).GetComponent<AudioSource>().mute = false;
        }
    }
}
