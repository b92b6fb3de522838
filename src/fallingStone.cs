/*
 * Turns off this object's collider shortly after a PlayerHand collider enters its trigger: the hit
 * sets fall, timer then counts up, and after 0.1 s the collider is disabled.
 */
using UnityEngine;

public class fallingStone : MonoBehaviour {

    public float timer;
    public bool fall;

	void Start () {
	}
	
	void Update () {

        if(fall)
        {
            timer += Time.deltaTime;
        }

        if(timer > 0.1f)
        {
            GetComponent<Collider>().enabled = false;
        }
	}

    void OnTriggerEnter(Collider collision)
    {
        if (collision.GetComponent<Collider>().tag == "PlayerHand")
        {
            fall = true;
        }
    }
}
