/*
 * Starts a scene fade by creating a "Fader" object and configuring its Fader component.
 */
using UnityEngine;

public class InitiateShader : MonoBehaviour {

	public static float timer;

	public static void Fade(string scene , Color col , float damp , int loadLevel){
		GameObject obj = new GameObject ();
		obj.name = "Fader";
		obj.AddComponent<Fader> ();
		Fader fad = obj.GetComponent<Fader> ();
		fad.loadLevel = loadLevel;
		fad.fadeDamp = damp;
		fad.fadescene = scene;
		fad.fadecolor = col;
		fad.start = true;
	}
	/// <summary>
	/// This overload loads by scene name instead of build index, by setting LoadOnStr and
	/// LevelName.
	/// </summary>
	public static void Fade(string scene , Color col , float damp , string LevelName){
		GameObject obj = new GameObject ();
		obj.name = "Fader";
		obj.AddComponent<Fader> ();
		Fader fad = obj.GetComponent<Fader> ();
		fad.LoadOnStr = true;
		fad.LevelName = LevelName;
		fad.fadeDamp = damp;
		fad.fadescene = scene;
		fad.fadecolor = col;
		fad.start = true;
	}
}
