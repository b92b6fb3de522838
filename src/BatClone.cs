/*
 * Moves a spawned bat along a fixed local path while the game is unpaused. While it is near its
 * spawn point it pitches it in growing steps, removes it once it is far away, and plays one of two
 * flight animations chosen at spawn.
 */
using UnityEngine;

public class BatClone : MonoBehaviour {
	public int rand_Select;
	private Vector3 Curr_pos_cl;
	private Vector3 initial_pos_cl;
	public GameObject BatSound;
	public float x_cl=0;
	// Use this for initialization
	void Start () {
				// The integer Range excludes its maximum, so this gives 1 or 2.
				rand_Select=Random.Range(1,3);

			    initial_pos_cl=transform.position;

				BatSound = GameObject.Find("Bat_Attack");
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("paused")==0){
		Curr_pos_cl=transform.position;
		if(Mathf.Abs(Curr_pos_cl.z-initial_pos_cl.z)>= 50){
			// Local-space motion of (15, 5, 30) units per second happens in both branches. Only
			// the near branch adds the pitch turn.
			transform.Translate(15*Time.deltaTime,5*Time.deltaTime,30*Time.deltaTime);
				}
        else if((Mathf.Abs(Curr_pos_cl.z-initial_pos_cl.z)<50)){
			transform.Translate(15*Time.deltaTime,5*Time.deltaTime,30*Time.deltaTime);
			
			if (x_cl > -8f) {
				
						// x_cl goes 0, -0.5 … -8 over 16 frames. Rotate is relative, so each frame
						// adds a larger pitch step.
						x_cl = x_cl - 0.5f;
						
						transform.Rotate (x_cl, 0, 0);
				}
			}


 if((Mathf.Abs(Curr_pos_cl.z-initial_pos_cl.z)>70 || Mathf.Abs(Curr_pos_cl.y-initial_pos_cl.y)>70))
		   {
					// The object named "Bats" is kept; only copies are destroyed past 70 units on
					// z or y.
					if(gameObject.name!="Bats"){
			     				   Destroy(gameObject);
			        				}
		      }


		if(rand_Select==1)
		{
		GetComponent<Animation>().Play("BatA");
		}
		if(rand_Select==2)
		{
		GetComponent<Animation>().Play("BatB");
		}




		}
	}
}
