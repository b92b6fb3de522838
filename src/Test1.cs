using UnityEngine;

/// <summary>
/// Draws an empty "Start" button in the top-left corner; pressing it does nothing.
/// </summary>
public class Test1 : MonoBehaviour {
	public string scene;
	// Use this for initialization
	void Start () {
		
			
	}
	
	void OnGUI() {
	if(GUI.Button(new Rect(0,0,100,30),"Start"))
	{
		
	}
	}
}
