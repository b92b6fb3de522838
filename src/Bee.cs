/*
 * Animates a bee relative to a player object found by path, in one of two modes. Child bees swing
 * their pitch between two end markers and turn their buzz on or off by camera and player distance.
 * Other bees patrol up and down and dive briefly at a close player. Work starts only once the
 * player comes within 400 units vertically, and it then stays on.
 */
using UnityEngine;

public class Bee : MonoBehaviour {
    public float speed = 0.1F;
	public float distance;
	public float PlayerDistance;
	public float timer;
	public Transform traget;

	public bool ischild;
	public bool down;
	public GameObject player;
	public float AnimationStartDistance;
	private float startPos;
	public bool start;
	public bool attack;
	public AudioClip BeeSound;
	public AudioSource bee_sound;
	public Transform startposs;
	public Transform endpos;

	public BoxCollider Beebox;
	public float roro;
	public float roroy;
	public float roroz;

	public float dbascam;


	public bool up=true;
	public bool pong = false;

	public bool dntAttack;
	public bool change = true;

	public bool	issoundenabled;


 
	public float rr;
	public GameObject camPy;

	private float rottimer;
	private float rottimerr;

	void Awake(){
	
		// Linear rolloff to 150 units makes the buzz fade to nothing at that distance.
		gameObject.AddComponent<AudioSource>();
		bee_sound=gameObject.GetComponent<AudioSource>();
		bee_sound.rolloffMode=AudioRolloffMode.Linear;
		
		bee_sound.maxDistance=150;
		
		}

	// Use this for initialization
	void Start () {

		gameObject.AddComponent<AudioSource>();
		
		camPy = GameObject.Find ("Cam");
		
		// Layer 2 is Unity's built-in Ignore Raycast layer.
		gameObject.layer=2;

		rr=transform.localEulerAngles.x;


			if (ischild) {


			Beebox = gameObject.GetComponent<BoxCollider>();
			Beebox.center = new Vector3(0f,-0.24f,-0.5f);
			Beebox.size = new Vector3(1.2f,3f,4.5f);

			GetComponent<Animation>().Stop ("Bee_Animation");

				}

		traget = GameObject.Find ("Capsule1/pit of death animations").transform;
		startPos = transform.position.y;

		player =GameObject.Find("Capsule1/pit of death animations");




	}
	
	// Update is called once per frame
	void Update () {
		dbascam = Vector3.Distance(gameObject.transform.position,camPy.transform.position);
		roro = transform.localEulerAngles.x;
		roroy = transform.localEulerAngles.y;
		roroz = transform.localEulerAngles.z;
		if(PlayerPrefs.GetInt("paused")==0){
			
			
			PlayerDistance = transform.position.y - player.transform.position.y;
			
			// AnimationStartDistance is the negative of PlayerDistance. Example: bee at y 500,
			// player at y 150 gives -350 > -400, so start latches true.
			AnimationStartDistance = player.transform.position.y-transform.position.y;
			
			if(AnimationStartDistance>-400 || start)
			{
				start=true;
			
				if(ischild){
					

					if(dbascam>30f || PlayerPrefs.GetInt("mutebg")==1){
						GetComponent<AudioSource>().mute = true;
						issoundenabled = false;
					}
					else{ 

						GetComponent<AudioSource>().mute = false;
						issoundenabled = true;
					}

	
					// change flips when within 5 units of a marker. That hysteresis keeps it from
					// toggling every frame at the ends.
					if(transform.position.y- 5 <= startposs.position.y && change){
						change = false;
					}else if(transform.position.y + 5 >= endpos.position.y && !change){
						change = true;
					}
					
					if(!change){
				
				// rr changes by 2 degrees per frame while the pitch is between 1° and 90°, then
				// holds.
				if(transform.localEulerAngles.x>1f)
				{
					rr=rr-2f;
					
				}
						transform.localEulerAngles=new Vector3(rr,0,0);
					}
					else{
						if(transform.localEulerAngles.x<90f)
						{
							rr=rr+2f;
							
						}
						transform.localEulerAngles=new Vector3(rr,0,0);
					}
					GetComponent<Animation>().Play ("Bee_Animation");
					
					// The buzz plays only when the bee is above the player by less than 30 units.
					if(PlayerDistance<30 && PlayerDistance>0){
						bee_sound.enabled=true;
					}else{
						
						bee_sound.enabled=false;
					}
					
					
					
				}
		
				else {

					if(up && !attack){

						if(transform.position.y- 5 <= startposs.position.y && change){
							change = false;
							rottimer = 0;
						}else if(transform.position.y + 5 >= endpos.position.y && !change){
							rottimer = 0;
							change = true;
						}
					
						if(!change){
							// After each turnaround, rottimer makes the bee wait 1 second before
							// moving. The lerp fraction speed*deltaTime then eases it toward the
							// target marker.
							rottimer = rottimer + Time.deltaTime;
							if(rottimer>1)
							transform.position = Vector3.Lerp(transform.position, endpos.position, speed* Time.deltaTime);
						}else{
							rottimer = rottimer + Time.deltaTime;
							if(rottimer>1)
							transform.position = Vector3.Lerp(transform.position, startposs.position, speed* Time.deltaTime);
						}
					}
					
					
					
					
					if (down && !attack) {
						// Moves speed units per frame between startPos and startPos - distance.
						if (transform.position.y >= startPos)
						change = false;
						
						if (transform.position.y <= startPos - distance)
						change = true;
						
						
						if (!change) {
							transform.Translate (0, -speed, 0);
						} else {
							transform.Translate (0, speed, 0);
						}
					}
					
					
					
					// This also fires when the bee is below the player, because PlayerDistance is
					// then negative.
					if(PlayerDistance < 12 && !dntAttack)
					{
						attack=true;
					}
			
					if(attack){
						
						// timer is only added to here, so the dive runs while the total attack
						// time is under 0.1 s.
						timer +=Time.deltaTime;
						if(timer<0.1){
							
							transform.Translate(0,-speed * 1.5f,0);
						}else{ 

							attack=false;
						}
						
					}
			
				}

			}
			
		}	

	}

	
}
