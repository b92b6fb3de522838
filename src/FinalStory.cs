using UnityEngine;

public class FinalStory : MonoBehaviour 
{
	//speed is the upward speed of this gameObject.
	//black screen is used for transitioning to camera 2

	public Camera cam1;
	public Camera cam2;
	public float speed;
	public float timer;
	public UITexture blackScreen;
	public GameObject player2;
	public GameObject cam_2;
	public bool once;
	public bool backToMenu;

	// Use this for initialization
	void Start () {
		player2.SetActive (false);
		speed = 0.02f;
		cam1.enabled = true;
		cam2.enabled = false;
		cam_2.SetActive (false);

		AudioListener.volume = 0.5f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		gameObject.GetComponent<Animation>().Play("ladder");
		transform.Translate(0, speed * Time.deltaTime, 0);

		timer += Time.deltaTime;

		if (timer > 5f)
		{
			if (once == false)
			{
				// The fade step is per frame, so its speed depends on frame rate.
				blackScreen.alpha += 0.003f;
			}
			else
			{
				blackScreen.alpha -= 0.003f;
			}

			// Full black swaps cameras, stops the climb and reverses the fade.
			if (blackScreen.alpha >= 1f)
			{
				once = true;
				cam_2.SetActive(true);
				cam1.enabled = false;
				cam2.enabled = true;
				speed = 0f;
				player2.SetActive (true);
			}
		}

		if (timer > 24f) 
		{
			// From 0.5 the volume falls by 0.005 per frame, reaching zero in about 100 frames.
			AudioListener.volume -= 0.005f;
		}
	}
}
