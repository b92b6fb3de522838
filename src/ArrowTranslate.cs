/*
 * Moves a spawned arrow along its local Y axis and destroys it after timetodes seconds. If it
 * enters a trigger tagged explosion, it knocks down the player reached through the coillisiontest
 * component on HandCube.
 */
using UnityEngine;

public class ArrowTranslate : MonoBehaviour {

	public float speed = 0.8f;
	public float timetodes = 0.8f;
	private float timer,rotat;
    public AudioClip mArrowSound;
    public AudioSource mArrowAS;
    public coillisiontest Player;
	
	// Use this for initialization
	void Start () {
    Player = GameObject.Find("HandCube").GetComponent<coillisiontest>();
	}
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		rotat += 20f;
		// The step is scaled by 50 per second. A speed of 0.8 moves 40 units a second, so with
		// timetodes 0.8 an arrow travels about 32 units.
		transform.Translate(new Vector3(0,speed * Time.deltaTime*50,0));
		if(timer > timetodes)
		{
			Destroy(this.gameObject);
		}

	}
	
	void OnTriggerEnter(Collider col)
	{
        if ((col.GetComponent<Collider>()).tag == "explosion")
        {
            // Plays the fall animation, hands the body over to gravity and physics, disables
            // player control and sets isDeadPin.
            Player.Player.GetComponent<Animation>().Play("Hit_Fall");
            Player.Player.GetComponent<Rigidbody>().useGravity=true;
            Player.Player.GetComponent<Rigidbody>().isKinematic=false;
            Player.playerScript.enabled = false;
            Player.isDeadPin = true;
            PlayerController.onRopeMove = false;
            Player.SendMessage("InstBloodParticle");
        }

	}
}
