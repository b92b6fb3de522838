using UnityEngine;

public class AutoLoad : MonoBehaviour {

	public float timer=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer+=Time.deltaTime;
		// After 70 seconds of scene time, loads the scene at build index 1.
		if (timer > 70) {
				
			Application.LoadLevel(1);
				}
	}
}
