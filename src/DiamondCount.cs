/*
 * Shows a diamond total in a label and counts it down by 20 on request. Other code drives it only
 * through the static flags and methods: ShowDiamondCount loads coillisiontest.totalDiamondToSave
 * and slides the panel in, ReduceCount sets a target 20 lower, and Update sets the animator's
 * Enter bool and steps the label each frame.
 */
using UnityEngine;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

public class DiamondCount : MonoBehaviour {

	private Animator animator;
	public static bool showCount;
	public static bool reduceCount;

	private UILabel countLabel;
	public static int totalDiamondCount;
	public static int reducedDiamondCount;

	float delay;
	
	// Use this for initialization
	void Start () {		
		animator=gameObject.GetComponent<Animator>();
		countLabel = GameObject.Find("Count_label").GetComponent<UILabel>();
		if (PlayerPrefs.GetInt("Total_Diamond") < 0) {
			PlayerPrefs.SetInt("Total_Diamond" , 0);
		}
		totalDiamondCount = PlayerPrefs.GetInt("Total_Diamond");
		countLabel.text = "" + totalDiamondCount;
		reducedDiamondCount = 0;
		showCount = false;
		reduceCount = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Keypad9)) {
			ShowDiamondCount ();			
		}
		
		if (Input.GetKeyDown (KeyCode.Keypad8)) {
			HideDiamondCount ();			
		}	

		if (showCount == true) {			
			animator.SetBool ("Enter", true);
		} else {		
			animator.SetBool ("Enter", false);
		}

		// Each step down needs more than 0.1 s, so 20 steps take over 2 s; once the target is
		// reached, delay grows again and past 2 s the panel hides and reducing stops.
		if (reduceCount == true) {
			countLabel.text = "" + totalDiamondCount;
			delay += Time.deltaTime;
			if (totalDiamondCount > reducedDiamondCount && delay > 0.1f) {
				totalDiamondCount --;
				delay = 0;
			} else if (delay > 2) {
				showCount = false;
				reduceCount = false;
			}
		}
		else {
			countLabel.text = "" + totalDiamondCount;
		}
	}
	
	public static void ShowDiamondCount(){		
		totalDiamondCount = coillisiontest.totalDiamondToSave;		
		showCount = true;	
	}
	
	public static void HideDiamondCount() {		
		if (reduceCount == false) {
			showCount = false;			
		}
	}

	public static void ReduceCount () {
		Debug.Log ("reduceCount");
		totalDiamondCount = coillisiontest.totalDiamondToSave;
		reducedDiamondCount = totalDiamondCount - 20;
		reduceCount = true;
	}
}
