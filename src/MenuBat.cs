/*
 * Spawns volleys of bats from menu spawner objects while the player is up to 27 units below them.
 * Each spawner picks three yaw angles by its object name. A frame counter then cycles between a
 * waiting phase and an 80-frame spawning phase. In the spawning phase, one volley of three bats
 * plus a sound fires every tenth frame. The static inst_bat is shared by all spawners, and any of
 * them can set or clear it.
 */
using UnityEngine;

public class MenuBat : MonoBehaviour {
	
	public GameObject player;
	public int inst_time;
	public GameObject bat;
	/// <summary>
	/// Measured in frames, because timer goes up by one per frame.
	/// </summary>
	public float delay=100;
	
	public float timer;
	public int generated;
	public static bool inst_bat;
	public int x,y,z;
	public Quaternion angle1;
	public int rand_angle;
	public Quaternion angle;
	public float Y1,Y2,Y3;
	public float distance;
	public AudioClip batcave;
	// Use this for initialization
	void Start () {
		// The integer overload returns 3 or 4, which is the starting frame count.
		timer = Random.Range(3,5);
		angle.y = 160;
		angle.x = 0;
		angle.z = 360;
		
	}
	
	// Update is called once per frame
	void Update () {
				
		// The object name selects three yaw offsets. rotation.y is a quaternion component between
		// -1 and 1, not degrees. For BatCubes2 with rotation.y at 0, this gives yaws of 20, 60 and
		// 90 degrees. Any other name keeps the earlier values, which start at 0.
		if (this.gameObject.name=="BatCubes1")
		{		
			Y1=this.gameObject.transform.rotation.y; 
			Y2=this.gameObject.transform.rotation.y-60;
			Y3=this.gameObject.transform.rotation.y+20;
		}
		if (this.gameObject.name=="BatCubes2")
		{		
			Y1=this.gameObject.transform.rotation.y+20; 
			Y2=this.gameObject.transform.rotation.y+60;
			Y3=this.gameObject.transform.rotation.y+90;
		}
		if (this.gameObject.name=="BatCubes3")
		{		
			Y1=this.gameObject.transform.rotation.y+80; 
			Y2=this.gameObject.transform.rotation.y+50;
			Y3=this.gameObject.transform.rotation.y+20;
		}
		if (this.gameObject.name=="BatCubes4")
		{		
			Y1=this.gameObject.transform.rotation.y+80; 
			Y2=this.gameObject.transform.rotation.y+50;
			Y3=this.gameObject.transform.rotation.y+20;
		}
		if (this.gameObject.name=="BatCubes5")
		{		
			Y1=this.gameObject.transform.rotation.y+70; 
			Y2=this.gameObject.transform.rotation.y+90;
			Y3=this.gameObject.transform.rotation.y+30;
		}
		if (this.gameObject.name=="BatCubes6")
		{		
			Y1=this.gameObject.transform.rotation.y-120; 
			Y2=this.gameObject.transform.rotation.y-160;
			Y3=this.gameObject.transform.rotation.y-180;
		}
		if (this.gameObject.name=="BatCubes7")
		{		
			Y1=this.gameObject.transform.rotation.y+150; 
			Y2=this.gameObject.transform.rotation.y+60;
			Y3=this.gameObject.transform.rotation.y+130;
		}
		if (this.gameObject.name=="BatCubes8")
		{		
			Y1=this.gameObject.transform.rotation.y+150; 
			Y2=this.gameObject.transform.rotation.y+130;
			Y3=this.gameObject.transform.rotation.y+160;
		}
		if (this.gameObject.name=="BatCubes9")
		{		
			Y1=this.gameObject.transform.rotation.y+150; 
			Y2=this.gameObject.transform.rotation.y+130;
			Y3=this.gameObject.transform.rotation.y+150;
		}
		if (this.gameObject.name=="BatCubes10")
		{		
			Y1=this.gameObject.transform.rotation.y+90; 
			Y2=this.gameObject.transform.rotation.y+50;
			Y3=this.gameObject.transform.rotation.y;
		}
		if (this.gameObject.name=="BatCubes11")
		{		
			Y1=this.gameObject.transform.rotation.y+110; 
			Y2=this.gameObject.transform.rotation.y+80;
			Y3=this.gameObject.transform.rotation.y+180;
		}
		if (this.gameObject.name=="BatCubes12")
		{		
			Y1=this.gameObject.transform.rotation.y-100; 
			Y2=this.gameObject.transform.rotation.y-140;
			Y3=this.gameObject.transform.rotation.y-160;
		}
		if (this.gameObject.name=="BatCubes13")
		{		
			Y1=this.gameObject.transform.rotation.y; 
			Y2=this.gameObject.transform.rotation.y-30;
			Y3=this.gameObject.transform.rotation.y-60;
		}
		if (this.gameObject.name=="BatCubes14")
		{		
			Y1=this.gameObject.transform.rotation.y-100; 
			Y2=this.gameObject.transform.rotation.y-140;
			Y3=this.gameObject.transform.rotation.y-160;
		}
		if (this.gameObject.name=="BatCubes15")
		{		
			// BatCubes15 takes its offsets from the inspector values x, y and z.
			Y1=this.gameObject.transform.rotation.y+x; 
			Y2=this.gameObject.transform.rotation.y+y;
			Y3=this.gameObject.transform.rotation.y+z;
		}
		
		// Positive when this spawner is above the player. Spawning runs only while it is 0 to 27
		// units above.
		distance = gameObject.transform.position.y - player.transform.position.y;
		print (timer);
		if (distance >= 0 && distance <= 27)
		{
			
			
			
			timer ++ ;
			// With delay 100, frames at timer 101–180 are the spawning phase. At 181, the timer
			// resets to 0 in the same frame, and the generated and inst_bat flags clear.
			if (timer > delay+80){
				timer = 0;	
				generated = 0;
				inst_bat = false;
				
			}
			
			if(timer > delay )
			{	
				inst_bat = true;
				
				// inst_time loops through 0–9, one step per spawning frame. Only the value 7
				// fires, so the 80 spawning frames give exactly 8 volleys.
				inst_time ++ ;
				if (inst_time > 9)
				{
					inst_time = 0;
				}
				if (inst_time > 5){
					if (inst_time==7){
						Instantiate(bat, this.transform.position, Quaternion.Euler(new Vector3(0, Y1,0)));
						// The spawner object itself is retagged "Clones", not the new bat.
						this.gameObject.tag="Clones";
						// The sound plays once per volley, in the first of the three spawns.
						this.GetComponent<AudioSource>().PlayOneShot(batcave);
					}
					if(inst_time==7)
					{
						Instantiate(bat, this.transform.position, Quaternion.Euler(new Vector3(0, Y2,0)));
						this.gameObject.tag="Clones";
					}
					if(inst_time==7)
					{
						Instantiate(bat, this.transform.position, Quaternion.Euler(new Vector3(0, Y3,0)));
						this.gameObject.tag="Clones";
					}
				}
			}
		}
	}
}
