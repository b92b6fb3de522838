using UnityEngine;

public class Storytomenu : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
		
	// Update is called once per frame
	void Update () 
	{
		
	}
	public void StorytoMenu()
	{
		// Reloads the current scene with a one second black fade; the last argument is passed
		// through to InitiateShader unchanged.
		InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f,46);
		// Marks the story as seen so later loads of the scene skip the forced story volume.
		PlayerPrefs.SetInt("Firsttimeplay",1);
	}
	
}
