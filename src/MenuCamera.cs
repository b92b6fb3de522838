/*
 * Scrolls "PIT"-tagged objects upward by speed each frame, a per-frame rather than timed step.
 * Once y reaches resetdistance, the object jumps back to 78 below resettrans. Any other object is
 * held at a pitch of 90 and a yaw of 0.
 */
using UnityEngine;

public class MenuCamera : MonoBehaviour {
	

	public float speed=0.1f;
	public float rotateCamera;
	public float resetdistance=100;
	public Transform resettrans;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		rotateCamera = 0;
		if (gameObject.tag == "PIT") {
			transform.Translate (new Vector3 (0, speed, 0));
			if (gameObject.transform.position.y >= resetdistance){
				transform.position=new Vector3(transform.position.x, resettrans.position.y-78, transform.position.z);
			}
				} else {
					transform.eulerAngles = new Vector3 (90, rotateCamera, 0);
			}
	}
		
}
