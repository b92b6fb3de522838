/*
 * Tilts the object toward one of four marker transforms based on the device accelerometer. Start
 * stores a baseline y and z reading, and each frame Update runs useAcceleration. That method picks
 * a target marker and eases localPosition toward it, re-taking the baseline when z drifts.
 * useGyroscope is an alternative driver, not called here, that sets the position directly from
 * gyro attitude.
 */
using UnityEngine;

public class AccelerationFocus : MonoBehaviour {
	public float speed = 0.03f;
	public Transform top, bottom,left,right;
	/// <summary>
	/// Baseline accelerometer readings; they are first set in Start and re-taken by resetValue.
	/// </summary>
	private float ay,az;
	Vector3 gyroOffset = Vector3.zero;

  	public float movementScale;
 
    private bool gyro_enabled;

	// Use this for initialization
	void Start () {
		   ay = Input.acceleration.y;
		   az = Input.acceleration.z;
		
	}
	
	// Update is called once per frame
	void Update () 	{
		 useAcceleration();
	}

	public void useAcceleration()
	{
		// Outside active, unpaused play the object drifts back to bottom instead.
		if (coillisiontest.IsAnimChange &&  
				    !coillisiontest.isgameover && 
					!coillisiontest.isFinish && 
						PlayerPrefs.GetInt("paused")!=1) {
				
					// A z change over 0.3 (for example, baseline 0.2 and current 0.6)
					// re-baselines, so the upward test below measures from the new resting y.
					if (Mathf.Abs(az - Input.acceleration.z) > 0.3f)
						resetValue();
				
					// Branch order matters because upward tilt wins over sideways tilt. Example: x
					// = -0.12, y = -0.9 goes left through the fourth branch, while the same x with
					// y = -0.5 goes to bottom.
					if (Input.acceleration.y > ay + 0.15f) {
						// Each frame moves speed (0.03) of the remaining distance, so the easing
						// depends on frame rate.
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
					
				} else {
			transform.localPosition = Vector3.Lerp (transform.localPosition, bottom.localPosition, speed);
		}
	
	}

	public void useGyroscope()
	{
		if (coillisiontest.IsAnimChange) 
		{
				Quaternion tilt = Input.gyro.attitude;
				
				
				// Shifts only along the dominant tilt axis; when neither dominates, gyroOffset keeps its
				// previous value.
				if (tilt.x > tilt.y * 2) {
						// Example: tilt.x = 0.5 and tilt.y = 0.2 gives 0.5 > 0.4, so the offset is
						// (-3, 0, 0).
						gyroOffset = new Vector3(-tilt.y*15,0,0);
						
				} else if (tilt.y > tilt.x * 2) {
						gyroOffset = new Vector3(0,-tilt.x*25,0);
				 }
				
				transform.localPosition = gyroOffset;
	}
	}

	public void resetValue()
	{
				 ay=Input.acceleration.y;
				 az=Input.acceleration.z;
	}
}
