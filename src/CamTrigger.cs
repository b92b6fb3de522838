/*
 * Starts the camera following toward a GameObject whose name is taken from the end of this
 * trigger's own name, when the player's hand enters the trigger.
 */
using UnityEngine;

public class CamTrigger : MonoBehaviour {
	public Transform pos;
	public float speed;
	string path;
	string name;
	// Use this for initialization
	void Start () {
		name = this.gameObject.name;
		// A 12-character name yields its last character and any other name its last two, e.g. a
		// 13-character name ending "12" finds "12".
		if (name.Length == 12) {
			path = name.Substring (name.Length - 1);
		} else {
			path = name.Substring (name.Length - 2);
		}



		pos = GameObject.Find(path).transform;
	}
	
	void OnTriggerEnter (Collider info) {
		// Acts only while the player's rigidbody has gravity turned off.
		if(info.GetComponent<Collider>().tag == "PlayerHand" && !PlayerController.player.GetComponent<Rigidbody>().useGravity){
			CameraDynamic.mov_pos = pos;
			CameraDynamic.follow = true;
		}
	}

}
