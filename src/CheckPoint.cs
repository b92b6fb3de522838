/*
 * Destroys its own game object once the player's rigidbody uses gravity and any of the snake, bat,
 * dead-pin or fire death flags is set.
 */
using System;
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
	public Vector3 resetpos;

	public Vector3 resetangle;

	public coillisiontest playerinfo;

	private void Start()
	{
		this.playerinfo = GameObject.Find("HandCube").GetComponent<coillisiontest>();
	}

	private void Update()
	{
		if (PlayerController.player.GetComponent<Rigidbody>().useGravity && (Enemy.isSnake || this.playerinfo.isBat || this.playerinfo.isDeadPin || Fire.isfire))
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
