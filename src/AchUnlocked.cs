/*
 * Shows this level's achievement once. When coillisiontest.finishA is set and the PlayerPrefs key
 * is still 0, it sets the animator's "enter" flag and stores 1. Setting gen_par spawns one
 * starParticle.
 */
using UnityEngine;

public class AchUnlocked : MonoBehaviour {


	public Animator ach_anim;
	public string Akey;
	public bool gen_par=false;
	public Transform par_pos;
	public GameObject starParticle;
	// Use this for initialization
	void Start () {
		ach_anim = GetComponent<Animator>();
		// The key holds the scene index; for example, scene 4 gives "key_4".
		Akey = "key_"+Application.loadedLevel.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt(Akey) == 0 && coillisiontest.finishA){

			ach_anim.SetBool("enter", true);
			PlayerPrefs.SetInt(Akey, 1);

		}
		if (gen_par == true){

			Instantiate(starParticle, par_pos.position, Quaternion.identity);
			gen_par=false;
		}
	}
}
