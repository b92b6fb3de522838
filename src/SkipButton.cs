using UnityEngine;

public class SkipButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Only runs if wired as a button click handler. Loads the scene at build index 1.
    /// </summary>
    void OnClick()
    {
        Application.LoadLevel(1);
    }
}
