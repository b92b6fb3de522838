/*
 * Hides any object tagged "Fireball" that touches this one, by collision or by trigger, after
 * stopping its motion. FireInst treats inactive pool entries as free to respawn.
 */
using UnityEngine;

public class FireBallDestroy : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{

	}

    void OnCollisionEnter(Collision info)
    {
        if (info.collider.tag == "Fireball")
        {
            // The ball is left kinematic here; FireInst clears this when it respawns the ball.
            info.collider.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            info.collider.gameObject.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider info)
    {
        if (info.GetComponent<Collider>().tag == "Fireball")
        {
            info.GetComponent<Collider>().gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
            info.GetComponent<Collider>().gameObject.SetActive(false);
        }
    }
}
