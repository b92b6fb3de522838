/*
 * Handles the player's pickup trigger. Diamonds spawn a particle effect, are deactivated and play
 * a sound. Knife pickups are destroyed, turn on both knife renderers under the player model and
 * set the static KnifeEnable. Hints are destroyed. Entering or leaving the LeftStop and RightStop
 * zones sets or clears OnLeft/OnRight together with PlayerController's matching flags.
 */
using System;
using UnityEngine;

public class Collect_coll : MonoBehaviour
{
	public GUIText diamond_text;

	public static int diamond_count = 0;

	public GUIText berry_text;

	public static int berry_count;

	public GameObject coll_Particle;

	public GameObject Test;

	public GameObject DiamondParticle;

	public float DiamondParticleTimer;

	public static bool OnRocket;

	public static bool OnLeft;

	public static bool OnRight;

	public static bool KnifeEnable;

	public bool enableKinfe;

	public bool KnifeVisible;

	public AudioClip DiamondSound;

	public AudioClip KnifePowerUPSound;

	public AudioClip BerrySound;

	private void Start()
	{
		this.KnifeVisible = false;
		this.DiamondParticleTimer = 0f;
		// Static values outlive the scene, so they are reset here each time the component starts.
		Collect_coll.diamond_count = (Collect_coll.berry_count = 0);
		Collect_coll.OnRight = false;
		Collect_coll.OnLeft = false;
		Collect_coll.OnRocket = false;
		// Seeds the shared knife flag from the inspector value.
		Collect_coll.KnifeEnable = this.enableKinfe;
	}

	private void Update()
	{
		// While KnifeVisible is set, both knife renderers are looked up by path and enabled every
		// frame.
		if (this.KnifeVisible)
		{
			GameObject.Find("Capsule1/pit of death animations/knife_grp/L_Knifes_grp/L_Knifes").GetComponent<Renderer>().enabled = true;
			GameObject.Find("Capsule1/pit of death animations/knife_grp/R_Knifes_grp/R_Knifes").GetComponent<Renderer>().enabled = true;
			Collect_coll.KnifeEnable = true;
		}
	}

	private void OnTriggerEnter(Collider collision)
	{
		if (collision.GetComponent<Collider>().tag == "diamond")
		{
			UnityEngine.Object.Instantiate(this.DiamondParticle, collision.transform.position, Quaternion.identity);
			collision.gameObject.SetActive(false);
			base.GetComponent<AudioSource>().PlayOneShot(this.DiamondSound);
		}
		if (collision.GetComponent<Collider>().tag == "LeftStop")
		{
			// The chained assignment sets both flags from one value.
			Collect_coll.OnLeft = PlayerController.lftUndrAttk = true;
		}
		if (collision.GetComponent<Collider>().tag == "RightStop")
		{
			Collect_coll.OnRight = PlayerController.RghtUndrAttak = true;
		}
		if (collision.GetComponent<Collider>().tag == "Knife")
		{
			UnityEngine.Object.Destroy(collision.gameObject);
			GameObject.Find("Capsule1/pit of death animations/knife_grp/L_Knifes_grp/L_Knifes").GetComponent<Renderer>().enabled = true;
			GameObject.Find("Capsule1/pit of death animations/knife_grp/R_Knifes_grp/R_Knifes").GetComponent<Renderer>().enabled = true;
			base.GetComponent<AudioSource>().PlayOneShot(this.KnifePowerUPSound);
			Collect_coll.KnifeEnable = true;
		}
		if (collision.GetComponent<Collider>().tag == "Hint")
		{
			UnityEngine.Object.Destroy(collision.gameObject);
		}
	}

	private void OnTriggerExit(Collider collision)
	{
		if (collision.GetComponent<Collider>().tag == "LeftStop")
		{
			Collect_coll.OnLeft = PlayerController.lftUndrAttk = false;
		}
		if (collision.GetComponent<Collider>().tag == "RightStop")
		{
			Collect_coll.OnRight = PlayerController.RghtUndrAttak = false;
		}
	}

	private void OnGUI()
	{
	}
}
