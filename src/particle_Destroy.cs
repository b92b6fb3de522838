/*
 * Destroys its GameObject once more than 2 seconds of game time have passed since Start.
 */
using UnityEngine;

public class particle_Destroy : MonoBehaviour {

    float DestroyTimer;
	void Start () 
    {
        DestroyTimer = 0;
	}
	
	void Update () 
    {
        DestroyTimer += Time.deltaTime;
        if (DestroyTimer > 2)
            Destroy(gameObject);
	}
}
