/*
 * When end is set, starts a half-second black fade through InitiateShader with the target 46; end
 * is set when a PlayerHand collider enters this trigger or when B is pressed.
 */
using UnityEngine;

public class TheEnd : MonoBehaviour {

    public Camera cam;
    public GameObject camend;
    public GameObject playerend;
    public GameObject pointlight;
    public GameObject capsule;

    public Light dl, fl;

    public bool end = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if(end)
        {
            InitiateShader.Fade(Application.loadedLevelName, Color.black, 0.5f, 46);

            // Clearing end at once starts the fade only on the frame the flag was set.
            end = false;
        }

        if(Input.GetKeyDown(KeyCode.B))
        {
            end = true;
        }
	}



    void OnTriggerEnter(Collider collision)
    {
        if (collision.GetComponent<Collider>().tag == "PlayerHand")
        {
             end = true;
        }
    }
}
