using UnityEngine;

public class homeReloadLevel : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        // Flag read by scene 0 after the reload so it knows the return came from the levels
        // screen.
        PlayerPrefs.SetInt("FromLevels", 1);
        // Loads the first scene in the build settings.
        Application.LoadLevel(0);
    }
}
