/*
 * Spins objects tagged diamond or Rocket about the y axis at rot × 45, which is 45 degrees per
 * second, and destroys objects tagged ArrowDust after 0.2 seconds.
 */
using System;
using UnityEngine;

public class Coll_rot : MonoBehaviour
{
	public float rot;

	private bool once;

	public float timer;

	public GameObject player;

	private void Start()
	{
		this.rot = 1f;
		this.player = GameObject.Find("pit of death animations");
	}

	private void Update()
	{
		if (base.gameObject.tag == "diamond" || base.gameObject.tag == "Rocket")
		{
			base.transform.Rotate(0f, this.rot * Time.deltaTime * 45f, 0f);
		}
		if (base.gameObject.tag == "ArrowDust")
		{
			this.timer += Time.deltaTime;
			if (this.timer > 0.2f)
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
