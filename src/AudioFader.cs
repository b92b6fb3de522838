/*
 * Ramps a shared volume Vol by 0.005 per frame, up or down depending on isPausedInGame. In one
 * named scene it copies Vol onto the camera's music source.
 */
using UnityEngine;

public class AudioFader : MonoBehaviour
{
	public enum Fade
	{

		None,
		In,
		Out

	}

	public static Fade fader = Fade.In;

	public static float Vol;

	public static bool isPausedInGame;

	private void Awake()
	{

		isPausedInGame = false;
		fader = Fade.In;


	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{



		if (isPausedInGame) {
			fader = Fade.Out;
		} else {
			fader = Fade.In;
		}
	

		// The bound is checked before stepping, so Vol can end at -0.005 or 1.005.
		if (fader == Fade.Out && Vol >= 0f) {
			Vol = Vol - 0.005f;
		}

		if (fader == Fade.In && Vol <= 1f) {
			Vol = Vol + 0.005f;
		}


		if (Application.loadedLevelName == "Level_46") {
			AudioManager.camaudio.volume = Vol;
		}
	}
}
