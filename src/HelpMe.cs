using UnityEngine;

/// <summary>
/// Runs in the editor too, placing the camera at checkpoint pathNO and pointing it at its trigger
/// so each path can be previewed.
/// </summary>
[ExecuteInEditMode]
public class HelpMe : MonoBehaviour
{
    private Transform Camera;
    private Transform checkpos;               
    private Transform lookthat; 
    public int pathNO = 1;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        Camera = GameObject.Find("Camera").transform;  // assigns the camera to a variale
        // Needs objects named exactly the number, for example "1", and "CamTrigger_1"; any missing
        // one throws every frame.
        checkpos = GameObject.Find("" + pathNO).transform;          // find the next checkpoint object 
        lookthat = GameObject.Find("CamTrigger_" + pathNO).transform;
        Camera.LookAt(lookthat);							// makes the camera look towards the next checkpoint object 
        Camera.position = checkpos.position;
	}
}
