/*
 * Camera controller that places itself near D_left on the first LateUpdate and then eases toward
 * CameraDynamic.mov_pos whenever the static follow flag is set. During the escape_timer window,
 * FixedUpdate instead moves it to one of two death points. Speed is static and shared, and it
 * rises once BigTimer.m_startTimer is set.
 */
using UnityEngine;

public class CameraDynamic : MonoBehaviour {
	public static float speed = 0.03f;
	public Transform FocusObject;
	public static Transform mov_pos;
	public static bool follow;
	public Transform camFocus;
	public Transform deathPos1;
	public Transform deathPos2;
	bool startfollow = false;

	public static int selectDeathpos = 0;

	void Awake(){
		gameCamera = GameObject.Find ("Camera").GetComponent<Camera>();
	}

	// Use this for initialization
	void Start () {
		speed = 0.005f;
		follow = false;
		startfollow = false;
		camFocus = GameObject.Find ("CameraFocus").transform;
		// Static counter whose parity picks the death point; it keeps counting across Start calls.
		selectDeathpos ++;
		deathPos1 = GameObject.Find("D_left").transform;
		deathPos2 = GameObject.Find("D_right").transform;
	}
	public Camera gameCamera;

	void FixedUpdate () {
		SetFieldOfView();

		if (coillisiontest.escape_timer > 0.8f && coillisiontest.escape_timer < 1.8f) {
			// Unparenting keeps the death points at their world positions so they stop moving with
			// their parent while the camera eases toward them.
			deathPos1.parent = null;
			deathPos2.parent = null;
			follow = false;
			if(selectDeathpos%2==0){
				transform.position = Vector3.Lerp(transform.position , deathPos1.position , speed);
			}else{
				transform.position = Vector3.Lerp(transform.position , deathPos2.position , speed);
			}
			transform.LookAt (FocusObject);
		}

		if(BigTimer.m_startTimer == true){
			speed = 0.02f;		
		}

	}

	void LateUpdate(){
		if (startfollow == false) {
			transform.LookAt (FocusObject);
			transform.position = new Vector3 (deathPos1.position.x -4,deathPos1.position.y +1,deathPos1.position.z +8);
			startfollow = true;
		} else {
			// Once escape_timer reaches 0.8, looking at the focus is left to FixedUpdate's
			// death-point branch.
			if (coillisiontest.escape_timer < 0.8f) {
				transform.LookAt (FocusObject);
			}
			if (follow == true) {
				transform.position = Vector3.Lerp (transform.position, mov_pos.position, speed);
			}
		}
	}


	void SetFieldOfView(){
		// A 4:3 screen (aspect 1.33) gets a 95° field of view, while 16:9 (1.78) gets 80°.
		if (gameCamera.aspect < 1.5f) {
			gameCamera.fieldOfView = 95;
		} else {
			gameCamera.fieldOfView = 80;
		}
	}
	void OnGUI(){
	}
}
