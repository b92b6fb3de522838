using UnityEngine;

/// <summary>
/// Stores the AccelerationFocus of the player's "CameraFocus" child; it throws in Start if that
/// child is missing.
/// </summary>
public class PlayerAccelToggle : MonoBehaviour {
	public GameObject Player;
	public Component comp;
	// Use this for initialization
	void Start () {
	comp = Player.transform.FindChild("CameraFocus").GetComponent<AccelerationFocus>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
