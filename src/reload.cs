using UnityEngine;

public class reload : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        // Loads the first scene in the build settings, with no flags set.
        Application.LoadLevel(0);
    }
}
