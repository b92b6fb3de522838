/*
 * Scrolls the main texture vertically by Time.time times scrollSpeed, e.g. 1 after 2 s at 0.5.
 */
using UnityEngine;

public class TextureOffset : MonoBehaviour {
	public float scrollSpeed = 0.5f;
	
	void Update () {
		float offset = Time.time * scrollSpeed;
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", new Vector2(0, offset));
	}
}
