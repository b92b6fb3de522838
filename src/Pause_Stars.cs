/*
 * Shows or hides three star sprites under this object from saved flags for the current level.
 * Start builds one key per star from the level number, then sets each star child's alpha to 1 when
 * its key holds 1, else 0.
 */
using UnityEngine;

public class Pause_Stars : MonoBehaviour 
{
	public string star1;
	public string star2;
	public string star3;
	public int Clevel;
	// Use this for initialization
	void Start () 
	{
		Clevel = gameplayGUIBtns.CurrLevelNo;
		// For level 3 these keys become "star1_3", "star2_3" and "star3_3".
		star1 = "star1_" + Clevel.ToString();
		star2 = "star2_" + Clevel.ToString();
		star3 = "star3_" + Clevel.ToString();

		//Show the stars the player has earned in the current level
		Transform[] childs = gameObject.transform.GetComponentsInChildren<Transform> ();
		foreach (Transform child in childs) {
			if (child.gameObject.name == "star1") {
				// A key that was never saved reads as 0, so that star stays hidden.
				if (PlayerPrefs.GetInt(star1) != 1) {
					child.gameObject.GetComponent<UISprite> ().alpha = 0;
				} else {
					child.gameObject.GetComponent<UISprite> ().alpha = 1;}
			}

			if (child.gameObject.name == "star2") {
				if (PlayerPrefs.GetInt(star2) != 1) {
					child.gameObject.GetComponent<UISprite> ().alpha = 0;
				} else {
					child.gameObject.GetComponent<UISprite> ().alpha = 1;}
			}

			if (child.gameObject.name == "star3") {
				if (PlayerPrefs.GetInt(star3) != 1) {
					child.gameObject.GetComponent<UISprite> ().alpha = 0;
				} else {
					child.gameObject.GetComponent<UISprite> ().alpha = 1;}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
