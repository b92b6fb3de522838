/*
 * Fetches the gameplayGUIBtns component from the GUI_Script object at start and stores it in call.
 */
using UnityEngine;

public class HighScorePanel : MonoBehaviour {
	public bool isyes;
	public gameplayGUIBtns call;

	// Use this for initialization
	void Start () {
		call = GameObject.Find ("GUI_Script").GetComponent<gameplayGUIBtns> ();
	}

	void OnClick(){
	}
}
