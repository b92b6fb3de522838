/*
 * While the object tagged PlayerHand is inside this trigger, sets PlayerController.lockCrossJump
 * and clears it on exit; it does nothing unless lockCrossJump is checked here.
 */
using UnityEngine;

public class CrossJumpDisable : MonoBehaviour
{
	public bool lockCrossJump;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider info)
	{
		if (info.GetComponent<Collider>().tag == "PlayerHand" && this.lockCrossJump)
		{
			PlayerController.lockCrossJump = true;
		}
	}

	private void OnTriggerExit(Collider info)
	{
		if (info.GetComponent<Collider>().tag == "PlayerHand" && this.lockCrossJump)
		{
			PlayerController.lockCrossJump = false;
		}
	}
}
