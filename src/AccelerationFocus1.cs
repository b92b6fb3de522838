/*
 * Moves this object's local position toward one of four target transforms (top, bottom, left,
 * right) from device accelerometer readings. Start captures baseline readings, and FixedUpdate
 * measures the current tilt against them. Large tilts go to the AccelerateDir methods and small
 * ones to the Normalize methods, which rewrite a target's position from the scaled tilt and lerp
 * this object toward it. useAcceleration and useGyroscope are alternative public steering
 * routines. The accelerometer paths act only while the coillisiontest flags allow play and
 * PlayerPrefs "paused" is not 1.
 */
using UnityEngine;

public class AccelerationFocus1 : MonoBehaviour {
	public Transform top;
	public Transform bottom;
	public Transform left;
	public Transform right;

	public Transform Ref_left;
	public Transform Ref_right;
	public Transform Ref_top;
	public Transform Ref_bottom;

	/// <summary>
	/// Baseline y and z readings used by useAcceleration; resetValue refreshes them.
	/// </summary>
	private float ay;
	private float az;
	
	private bool gyro_enabled;
	/// <summary>
	/// When true, vertical tilt is measured on the z axis instead of y.
	/// </summary>
	private bool SwitchAcc;

	private Vector3 temp = Vector3.zero;
	/// <summary>
	/// Lerp fraction per call, so 0.1 moves 10% of the remaining distance each step.
	/// </summary>
	public float speed = 0.1f;
	public float movementScale;

	private float Acc_x;
	private float Acc_y;
	private float Acc_z;

	private float RefAcc_x;
	private float RefAcc_y;
	private float RefAcc_z;

	private float TimeToAcc_x;
	private float TimeToAcc_y;
	private float TimeToAcc_z;
	private float TotAcc_y;
	private float GivenAcc_y;
	private float GivenAcc_x;


	void Awake(){
		gameObject.GetComponent<AudioSource>().mute = true;
	}

	void Start () {
		ay = Input.acceleration.y;
		az = Input.acceleration.z;

		RefAcc_x = 0;
		Acc_y = Input.acceleration.y;

		// A starting y reading at or above -0.8 makes y the vertical reference; otherwise z is
		// used and TimeToAcc_y is computed from z in FixedUpdate.
		if (Acc_y >= -0.8f) {
			SwitchAcc = false;
			RefAcc_y = Input.acceleration.y;
		}else{
			SwitchAcc = true;
			RefAcc_z = Input.acceleration.z;
		}
	}

	public void useAcceleration(){
		if (coillisiontest.IsAnimChange && !coillisiontest.isgameover && !coillisiontest.isFinish && PlayerPrefs.GetInt("paused") != 1) { 
			// A z shift over 0.3 from the baseline (e.g. 0.1 to 0.5) rebases ay and az before the
			// tilt is tested.
			if (Mathf.Abs (az - Input.acceleration.z) > 0.3f) {
				resetValue ();
			}

			// Branch order matters: an upward tilt wins over sideways tilt, and the sideways
			// threshold drops from 0.15 to 0.1 once y is below -0.85.
			if (Input.acceleration.y > ay + 0.15f) {
				transform.localPosition = Vector3.Lerp (transform.localPosition, top.localPosition, speed);
			} else if (Input.acceleration.x < -0.15f && Input.acceleration.y > -0.85f) {
				transform.localPosition = Vector3.Lerp (transform.localPosition, left.localPosition, speed);
			} else if (Input.acceleration.x > 0.15f && Input.acceleration.y > -0.85f) {
				transform.localPosition = Vector3.Lerp (transform.localPosition, right.localPosition, speed);
			} else if (Input.acceleration.x < -0.1f && Input.acceleration.y < -0.85f) {
				transform.localPosition = Vector3.Lerp (transform.localPosition, left.localPosition, speed);
			} else if (Input.acceleration.x > 0.1f && Input.acceleration.y < -0.85f) {
				transform.localPosition = Vector3.Lerp (transform.localPosition, right.localPosition, speed);
			} else {
				transform.localPosition = Vector3.Lerp (transform.localPosition, bottom.localPosition, speed);
			}
		}else{
			transform.localPosition = Vector3.Lerp (transform.localPosition, bottom.localPosition, speed);
		}
	}

	void FixedUpdate(){

		if (coillisiontest.IsAnimChange && !coillisiontest.isgameover && !coillisiontest.isFinish && PlayerPrefs.GetInt("paused") != 1) { 
			Acc_x = Input.acceleration.x;

		
			// RefAcc_x is always 0, so this is just the negated x reading.
			TimeToAcc_x = RefAcc_x - Acc_x;

			Acc_y = Input.acceleration.y;
			Acc_z = Input.acceleration.z;
			if(SwitchAcc == false){
				TimeToAcc_y = RefAcc_y - Acc_y;
			}
			if(SwitchAcc == true){
				TimeToAcc_y = -RefAcc_z + Acc_z;
			}

			// Tilt beyond ±0.1 drives the larger, clamped movement; anything inside that dead zone
			// goes to NormalizeX.
			if (TimeToAcc_x >= 0.1f || TimeToAcc_x <= -0.1f) {
				AccelerateDirX ();
			} else {
				NormalizeX ();
			}
		
			if (TimeToAcc_y >= 0.1f || TimeToAcc_y <= -0.1f) {
				AccelerateDirY ();
			} else {
				NormalizeY ();
			}
		}


	}

	/// <summary>
	/// Scales x by 50 and writes it into a side target. For example, Acc_x 0.2 gives 10, which is
	/// clamped between Ref_left.x and 15 and stored as left.x. Readings between -0.05 and 0.05
	/// change nothing.
	/// </summary>
	private void AccelerateDirX (){
		if (Acc_x >= 0.05f) {
			GivenAcc_x = Acc_x*50;
			GivenAcc_x = Mathf.Clamp(GivenAcc_x ,Ref_left.transform.localPosition.x, 15);
			left.localPosition = new Vector3(GivenAcc_x,left.localPosition.y,left.localPosition.z);
			transform.localPosition = Vector3.Lerp (transform.localPosition , left.localPosition, speed);
		}
		
		if (Acc_x <= -0.05f) {
			GivenAcc_x = Acc_x*50;
			GivenAcc_x = Mathf.Clamp(GivenAcc_x , -15, Ref_right.transform.localPosition.x);
			right.localPosition = new Vector3(GivenAcc_x,right.localPosition.y,right.localPosition.z);
			transform.localPosition = Vector3.Lerp (transform.localPosition, right.localPosition, speed);
		}
	}
	/// <summary>
	/// Reached only when |Acc_x| &lt; 0.1, so the scaled value lies within ±5. It also snaps the
	/// opposite side target back to its reference position.
	/// </summary>
	private void NormalizeX(){
		float clampedAcc_x = Acc_x*50;
		if (Acc_x >= 0.05f) {
			clampedAcc_x = Mathf.Clamp(clampedAcc_x ,Ref_left.transform.localPosition.x, 15);
			left.localPosition = new Vector3(clampedAcc_x,left.localPosition.y,left.localPosition.z);
			transform.localPosition = Vector3.Lerp (transform.localPosition , left.localPosition, speed);
			right.localPosition = Ref_right.localPosition;
		}
		if (Acc_x <= -0.05f) {
			clampedAcc_x = Mathf.Clamp(clampedAcc_x , -15, Ref_right.transform.localPosition.x);
			right.localPosition = new Vector3(clampedAcc_x ,right.localPosition.y,right.localPosition.z);
			transform.localPosition = Vector3.Lerp (transform.localPosition , right.localPosition, speed);
			left.localPosition = Ref_left.localPosition;
		}
	}

	/// <summary>
	/// Reached only when |TimeToAcc_y| &lt; 0.1, so the unclamped scaled y lies within ±5. The
	/// opposite vertical target is restored to its reference.
	/// </summary>
	private void NormalizeY (){
		float scaledTimeToAcc_y = TimeToAcc_y *50;
		if (TimeToAcc_y >= 0.05f) {
			top.localPosition = new Vector3(top.localPosition.x , scaledTimeToAcc_y , top.localPosition.z);
			transform.localPosition = Vector3.Lerp (transform.localPosition , top.localPosition, speed);
			bottom.localPosition = Ref_bottom.localPosition;
		} 

		if (TimeToAcc_y <= -0.05f) {
			bottom.localPosition = new Vector3(bottom.localPosition.x , scaledTimeToAcc_y , bottom.localPosition.z);
			transform.localPosition = Vector3.Lerp (transform.localPosition , bottom.localPosition, speed);
			top.localPosition = Ref_top.localPosition;
		}
	}

	/// <summary>
	/// With SwitchAcc false, RefAcc_y -0.5 and Acc_y -0.7, TimeToAcc_y is 0.2, so GivenAcc_y is 10
	/// before clamping to Ref_top.y through Ref_top.y + 5.2.
	/// </summary>
	private void AccelerateDirY (){
		if (TimeToAcc_y >= 0.05f) {
			GivenAcc_y = TimeToAcc_y*50;
			GivenAcc_y = Mathf.Clamp(GivenAcc_y ,Ref_top.transform.localPosition.y, Ref_top.transform.localPosition.y + 5.2f); 
			top.localPosition = new Vector3(top.localPosition.x,GivenAcc_y, top.localPosition.z);
			transform.localPosition = Vector3.Lerp (transform.localPosition , top.localPosition, speed);
		}
		
		if (TimeToAcc_y <= -0.05f) {
			GivenAcc_y = TimeToAcc_y*50;
			// Downward movement may reach 10 units below Ref_bottom.y but never above it.
			GivenAcc_y = Mathf.Clamp(GivenAcc_y , Ref_bottom.transform.localPosition.y-10, Ref_bottom.transform.localPosition.y);
			bottom.localPosition = new Vector3(bottom.localPosition.x,GivenAcc_y,bottom.localPosition.z);
			transform.localPosition = Vector3.Lerp (transform.localPosition, bottom.localPosition, speed);
		}
	}

	public void useGyroscope(){
		if (coillisiontest.IsAnimChange) {
			Quaternion rot = Input.gyro.attitude;
			// When neither axis is at least twice the other, temp keeps its previous value and the
			// position stays put.
			if (rot.x> rot.y*2) {
				temp = new Vector3 (-rot.y*15, 0, 0);
			} else if (rot.y > rot.x*2) {
				temp = new Vector3 (0, -rot.x*25, 0);
			}
			transform.localPosition = temp;
		}
	}

	public void resetValue(){
		ay = Input.acceleration.y;
		az = Input.acceleration.z;
	}
}
