/*
 * Moves the player character in response to swipes, taps and held rope buttons. OnSwipe checks the
 * pause and blocking flags, then calls one jump starter (LeftMove, Rightside, UpMove1, DownMove1,
 * LeftSideUp or rightUp). The starter plays a clip and sets a jump flag plus a delay flag. Update
 * then counts the shared Timer to a per-direction delay, records start and target values, and
 * eases yaw or height each frame until the target is reached, clearing the flags. While the
 * player's Rigidbody has gravity off, Update also calls Rope, which moves the player along a rope
 * or ladder. Most flags are public static, so other classes read and set them, and Start resets
 * them when the scene starts.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {
	
	/// <summary>
	/// Selects the RopUp_Catch clip in UpMove1 and DownMove1 instead of the normal up or down jump
	/// clips.
	/// </summary>
	public static bool onRope=false;
	/// <summary>
	/// S_R_L, R_S_L and R_R_L choose which left-side clip LeftMove plays, tested in that order;
	/// with none set, plain LeftSide_Jump plays.
	/// </summary>
	public static bool S_R_L=false;//Left Parameter
	public static bool R_S_L=false;
	public static bool R_R_L=false;
	public static bool S_R_Up=false;
	/// <summary>
	/// S_R_R, R_S_R and R_R_R choose Rightside's clip in the same way as the left set above.
	/// </summary>
	public static bool S_R_R=false;//Right Parameter
	public static bool R_S_R=false;
	public static bool R_R_R=false;
    /// <summary>
    /// onRopeMove blocks swipe-up in OnSwipe and DownMove1, switches knife throws to their rope
    /// clips, and lets Rope act. While OnRopEnd is set, Rope gives no upward climb.
    /// </summary>
    public static bool onRopeMove = false, OnRopEnd = false;

    /// <summary>
    /// Per-frame motion flags. Update sets one once its delay has passed and clears it when the
    /// eased value reaches its target. Sliding down in Rope clears them all so no jump keeps
    /// writing the height.
    /// </summary>
    private bool LeftSideMove = false, RightSideMove = false, LeftUpMove = false, RightUpMove = false, UpMove = false, DownMove = false, RocketMove = false;

    /// <summary>
    /// Delay flags, each set by a jump starter. While one is set, Update adds frame time to the
    /// shared Timer until that direction's threshold.
    /// </summary>
    private bool LeftUpTimerTrig = false, LeftSideTimerTrig = false, RightSideTimerTrig = false, RightUpTimerTrig = false, UpTimerTrig = false, DownTimerTrig = false;

    /// <summary>
    /// A jump counts as in progress while its flag is set. Each starter refuses while the listed
    /// others are set, and OnSwipe ignores side swipes during a side jump. Update clears the flag
    /// when the motion ends.
    /// </summary>
    public static bool LeftUpJump = false, LeftSideJump = false, UpJump = false, DownJump = false, RightUpJump = false, RightSideJump = false;

	/// <summary>
	/// The rocket triggers are toggled by LeftMove and Rightside while isRocket is set. The knife
	/// flags lock a side from moving or throwing again until its throw clip has finished.
	/// </summary>
	public static bool RocketLeftTrig = false, RocketRightTrig = false, RightKnife = false, RightKnifePlayTrig = false, RightKnifeDown = false;
	public static bool LeftKnife = false, LeftKnifePlayTrig = false, LeftKnifeDown = false;
 
	/// <summary>
	/// While isRocket is true, side swipes steer the rocket instead of jumping. While
	/// LeftknifeActive is true, Rightside is refused.
	/// </summary>
	public static bool RocketTimertrig = false,RopUpMove=false,RopUpJump=false,isRocket=false,LeftknifeActive=false;
	/// <summary>
	/// While lockCrossJump is true, OnSwipe ignores diagonal swipes. Start clears it only when
	/// CrossJumps is set.
	/// </summary>
	public static bool RocketJump=false,lockCrossJump=false;
	/// <summary>
	/// Reused each frame for the tap raycast in Update.
	/// </summary>
	private RaycastHit hit;
	private Ray ray;
    public bool CrossJumps = false;
	public static bool NgiClickR = false,NgiClickL = false;
	public bool SwipePagesEnable=false;
	/// <summary>
	/// A tap on a side's tagged collider throws a knife only while that side's flag is set.
	/// TakeRightKnife sets RghtUndrAttak only on a rope; TakeLeftKnife sets lftUndrAttk on every
	/// call.
	/// </summary>
	public static bool RghtUndrAttak=false,lftUndrAttk=false;
	
	[HideInInspector]
	public float Yincrement=0,Timer,Timer2;
	
	/// <summary>
	/// Current yaw of each rotating jump, eased toward Yrotation and written into
	/// transform.eulerAngles each frame.
	/// </summary>
	float LeftUP_Rotation=0,LeftSide_rotation=0,RightSide_Rotation=0,RightUp_Rotation=0;
	/// <summary>
	/// Current height, eased by vertical jumps and by Rope and copied into transform.position.y.
	/// </summary>
	public static float Up_Transform = 0f;
	/// <summary>
	/// Target yaw of a rotating jump, the start yaw plus or minus 20 degrees.
	/// </summary>
	public float RocketLeft_Rotation,Yrotation = 0f;
	
	[HideInInspector]	
	public float xPos,yPos,xSize,ySize,xpos1,ypos1,xpos2,ypos2,xpos3,ypos3,xpos4,ypos4,xpos5,ypos5,xpos6,ypos6,xpos7,ypos7,xpos8,ypos8;
	/// <summary>
	/// The animated child found in Start. All clips play on its Animation component, and its
	/// Rigidbody's useGravity decides whether taps and Rope act.
	/// </summary>
	public static GameObject player=null;
		
	public GameObject BG_Sound, mainCam;
	
	[HideInInspector]
	public float leftTimer=0,rightTimer=0;
	
	/// <summary>
	/// Knife throws made on each side; Start sets both back to zero.
	/// </summary>
	public static int leftcount=0,rightcount=0;
	public AudioClip JumpSound,KnifeSound;
	
	[HideInInspector]
	public Animator swipeanim;
	[HideInInspector]
	public Animator swipediaA;
	[HideInInspector]
	public Animator attackA;
	[HideInInspector]
	public Animator ropeA;
	
	public Camera NewCamera;
	
	/// <summary>
	/// Position within the two-clip rope climb cycle, compared with clip lengths doubled because
	/// the climb clips play at half speed.
	/// </summary>
	public static float ropetimer=0;
	public int changehandanim;
	/// <summary>
	/// Seconds since the last swipe or idle clip; random_ideal below 50 picks Ideal_Stone_1,
	/// otherwise Ideal_Stone_2.
	/// </summary>
	float idealAnimTimer = 0f;
	float Swipenbl_Timer = 0f;
	private int random_ideal;
	/// <summary>
	/// True while a jump is moving the player; OnSwipe ignores all swipes until the motion
	/// finishes.
	/// </summary>
	public static bool dntfall=false;
	public AudioClip RopeClimbing,RopeSliding,Stepping;
	public AudioSource CharRope;
	/// <summary>
	/// While true, OnSwipe ignores all gestures; Start sets it from SubLevelButtons.Levlclk_detail.
	/// </summary>
	public static bool detailpage_pause = false;
	/// <summary>
	/// While true, Rope ignores climb input. Side swipes and a held slide-down clear it.
	/// </summary>
	public static bool onropeescape = false;
	float rotatelerp=0.0f;

    //rope controls//
    public bool helpna, ropeleft, roperight,FallRL;
    /// <summary>
    /// ladderUD is true after moving down and picks the down-facing ladder idle. UDanim is true
    /// while turned to face down, so Ladder_DU plays once when input stops.
    /// </summary>
    public bool ladderUD, UDanim, DUanim;
    /// <summary>
    /// RopeDownTimer is how long down has been held, since sliding starts only after a delay.
    /// ropeIdels counts toward the next rope or ladder idle clip.
    /// </summary>
    public float RopeDownTimer,ropeIdels;
	// Use this for initialization
	void Start () {

		// Static fields keep their values between scene loads, so every shared flag is reset here
		// before any swipe can read it.
		onropeescape = false;
		dntfall = false;
		if (SubLevelButtons.Levlclk_detail)
			detailpage_pause = true;
		else
			detailpage_pause = false;
		
		// Rolled once here and again after each swipe or idle clip.
		random_ideal = Random.Range(0, 100);

		// The "paused" preference must be 0 for OnSwipe and for the tap, rope and jump code in
		// Update to run.
		PlayerPrefs.SetInt ("paused", 0);
		RghtUndrAttak=lftUndrAttk=false;
		LeftknifeActive =false;isRocket=false;RocketJump=false;
		RopUpJump=false;RopUpMove=false;RocketTimertrig=false;
		S_R_L=false;R_S_L=false;
		R_R_L=false;S_R_Up=false;S_R_R=false;
		R_S_R=false;R_R_R=false;onRope=false;onRopeMove = false;OnRopEnd = false;
		LeftKnifeDown = LeftKnifePlayTrig = LeftKnife = RightKnifeDown = RightKnifePlayTrig = RightKnife = RocketRightTrig = RocketLeftTrig = RightSideJump = RightUpJump = UpJump = LeftSideJump = LeftUpJump = false;
        Up_Transform = Yincrement = Yrotation = 0.0f;
		leftcount=rightcount=0;
        Enemy.FallOff = false;
		// Both knife meshes start hidden.
		GameObject.Find("Capsule1/pit of death animations/knife_grp/L_Knifes_grp/L_Knifes").GetComponent<Renderer>().enabled = false;
		GameObject.Find("Capsule1/pit of death animations/knife_grp/R_Knifes_grp/R_Knifes").GetComponent<Renderer>().enabled = false;
		// Update and the jump starters use player every frame, so this lookup must succeed before
		// the first Update.
		player=GameObject.Find("Capsule1/pit of death animations");
        mainCam = GameObject.Find("Main Camera");
		
		LeftUpJump=false;LeftSideJump=false;RightUpJump=false;
		RightSideJump=false;UpJump=false;RocketJump=false;
		RocketLeftTrig=false;RocketRightTrig=false;
		
		// Rope and ladder sounds are loaded by name from Resources and swapped into CharRope as
		// needed.
		RopeClimbing = (AudioClip)Resources.Load("RopeUp");
		RopeSliding = (AudioClip)Resources.Load("RopeDown");
		Stepping = (AudioClip)Resources.Load("Steps");
		CharRope = gameObject.GetComponent<AudioSource>();
        if (CrossJumps) lockCrossJump = false;
		if(SwipePagesEnable)
		{
			swipeanim=GameObject.Find("Swipe").GetComponent<Animator>();
			swipediaA=GameObject.Find("SwipeDia").GetComponent<Animator>();
            attackA = GameObject.Find("Attack").GetComponent<Animator>();
            ropeA = GameObject.Find("Rope").GetComponent<Animator>();
		}
	}
	
	/// <summary>
	/// Every swipe resets the idle timer and rerolls the idle clip, even when it is then ignored.
	/// In Level_1 only the up swipe is handled. A down swipe acts only when the player is not
	/// animating or is playing a stone idle clip.
	/// </summary>
	void OnSwipe (SwipeGesture gesture) {
		if (PlayerPrefs.GetInt ("paused") == 0) {
			idealAnimTimer = 0f;
			random_ideal = Random.Range(0, 100);
			if (!Enemy.FallOff && coillisiontest.escape_timer == 0f && !detailpage_pause && !dntfall && !coillisiontest.Finish && Time.timeScale > 0) {
				// The first accepted swipe sets BigTimer.m_startTimer.
				BigTimer.m_startTimer = true;
				if (gesture.Direction == FingerGestures.SwipeDirection.Up && !onRopeMove) {UpMove1 ();}
                if (CrossJumps && lockCrossJump == false&& Application.loadedLevelName != "Level_1"){
						if(gesture.Direction == FingerGestures.SwipeDirection.UpperLeftDiagonal){LeftSideUp ();}
						if(gesture.Direction == FingerGestures.SwipeDirection.UpperRightDiagonal){rightUp ();}
					}
				if(gesture.Direction == FingerGestures.SwipeDirection.Left && Application.loadedLevelName != "Level_1"&&!dntfall&&RightSideJump==false&&LeftSideJump==false){LeftMove ();onropeescape = false;}
				if(gesture.Direction == FingerGestures.SwipeDirection.Right && Application.loadedLevelName != "Level_1"&&!dntfall&&RightSideJump==false&&LeftSideJump==false){Rightside ();onropeescape = false;}
				if(gesture.Direction == FingerGestures.SwipeDirection.Down && Application.loadedLevelName != "Level_1"){if(!player.GetComponent<Animation>().isPlaying||player.GetComponent<Animation>().IsPlaying("Ideal_Stone_1")||player.GetComponent<Animation>().IsPlaying("Ideal_Stone_2")){DownMove1();}}
			}
		}
	}
	
	/// <summary>
	/// Keypad 0, 1 and 2 set Time.timeScale to 0, 1 and 0.5; OnSwipe ignores swipes while it is 0.
	/// </summary>
	void Update () {
		if (Input.GetKey (KeyCode.Keypad0))
			Time.timeScale = 0f;
		if (Input.GetKey (KeyCode.Keypad1))
			Time.timeScale = 1.0f;
		if(Input.GetKey(KeyCode.Keypad2))
			Time.timeScale = 0.5f;
		
		// After 5 s without a swipe on a stone, an idle clip plays. The timer then goes to -5, so
		// the next idle comes 10 s later unless a swipe resets it to 0.
		idealAnimTimer += Time.deltaTime;
		if (idealAnimTimer > 5f&&!coillisiontest.isFinish && !onRopeMove && coillisiontest.onStoneIdeal) {
			if (random_ideal < 50)
				player.transform.GetComponent<Animation> ().Play ("Ideal_Stone_1");
			else
				player.transform.GetComponent<Animation> ().Play ("Ideal_Stone_2");
			random_ideal = Random.Range(0, 100);
			idealAnimTimer = -5.0f;
		}
		
		if (PlayerPrefs.GetInt ("paused") == 0) {
			ray = NewCamera.ScreenPointToRay(Input.mousePosition);
			// The ray runs from NewCamera through the mouse position. A left click on one of the
			// four tags throws on that side only while the side is under attack and the player has
			// gravity off.
			if (Physics.Raycast(ray, out hit)) {
				if(Input.GetKeyDown(KeyCode.Mouse0)){
					if(hit.collider.gameObject.tag == "ToAttackSpR"&&RghtUndrAttak&&player.GetComponent<Rigidbody>().useGravity == false)
						TakeRightKnife();
					if(hit.collider.gameObject.tag == "ToAttackSpL"&&lftUndrAttk&&player.GetComponent<Rigidbody>().useGravity == false)
						TakeLeftKnife();	
					if(hit.collider.gameObject.tag == "CamelionRgtTap"&&RghtUndrAttak&&player.GetComponent<Rigidbody>().useGravity == false)
						TakeRightKnife();
					if(hit.collider.gameObject.tag == "CamelionLftTap"&&lftUndrAttk&&player.GetComponent<Rigidbody>().useGravity == false)
						TakeLeftKnife();	
				}
			}

            // Once helpna is set, the Rope call below is skipped.
            if (Input.GetKeyDown(KeyCode.R))
			{helpna=true;Debug.Log("help");}


            // Rope runs only while gravity is off, not with both rope buttons held, and not during
            // a side jump.
            if (player.GetComponent<Rigidbody>().useGravity == false&& !helpna) {
				if (!(RepeatButtons.t1 && RepeatButtons.t2)) {
	                if (RightSideJump == false && LeftSideJump == false)
	                    Rope();
				}
			}

			
			//---------------- 	Right Up Jump --------------//
			if(RightUpTimerTrig){
				Timer+=Time.deltaTime;
				if(Timer>0.375f && RightUpJump){
					// Set before the motion begins so OnSwipe rejects swipes until the rotation
					// ends.
					dntfall=true;Yincrement=transform.position.y+13f;
					Yrotation=transform.eulerAngles.y+20f;
					RightUp_Rotation=transform.eulerAngles.y;
					Up_Transform = transform.position.y;
					RightUpMove=true;Timer=0;RightUpTimerTrig=false;
				}
			}			
			if(RightUpMove){
				// Step, then clamp, so the yaw lands exactly on Yrotation; the next frame takes
				// the else branch and ends the jump.
				if(RightUp_Rotation<Yrotation){
					RightUp_Rotation+=45f*Time.deltaTime;
					if(RightUp_Rotation>Yrotation){
						RightUp_Rotation=Yrotation;
					}
				}
				else{dntfall=false;RightUpMove=false;RightUpJump=false;}
				
				if(Up_Transform<Yincrement){
					Up_Transform+=40f*Time.deltaTime;
					if(Up_Transform>Yincrement){
						Up_Transform=Yincrement;
					}
				}
				transform.position=new Vector3(transform.position.x,Up_Transform,transform.position.z);
				transform.eulerAngles = new Vector3(transform.eulerAngles.x,RightUp_Rotation,transform.eulerAngles.z);
			}
			//---------------- 	Right Side Jump --------------//
			
			if(RightSideTimerTrig){
				Timer+=Time.deltaTime;
				if(Timer>0.285f && RightSideJump){
					dntfall=true;Yrotation=transform.eulerAngles.y+20f;RightSide_Rotation=transform.eulerAngles.y;
					RightSideMove=true;Timer=0f;RightSideTimerTrig=false;
				}
			}			
			if(RightSideMove){
				if(RightSide_Rotation<Yrotation){
					RightSide_Rotation+=60f*Time.deltaTime;
					if(RightSide_Rotation>Yrotation){
						RightSide_Rotation=Yrotation;
					}
				}
				else{dntfall=false;RightSideJump=false;RightSideMove=false;}
				transform.eulerAngles = new Vector3(transform.eulerAngles.x,RightSide_Rotation,transform.eulerAngles.z);
			}
			
			//---------------- 	Left Side Jump --------------//
			
			if(LeftSideTimerTrig){
				Timer+=Time.deltaTime;
				if(Timer>0.33f && LeftSideJump)
				{
					dntfall=true;Yrotation=transform.eulerAngles.y-20f;LeftSide_rotation=transform.eulerAngles.y;
					LeftSideMove=true;Timer=0f;LeftSideTimerTrig=false;
				}
			}			
			if(LeftSideMove){
				// If a rope slide loop is still playing when the turn starts, LeftSide_Jump
				// replaces it.
				if(player.GetComponent<Animation>().IsPlaying("RopeFall_Left_Loop")||player.GetComponent<Animation>().IsPlaying("RopeFall_Right_Loop"))
					player.GetComponent<Animation>().Play("LeftSide_Jump");
				// Yaw decreases here, so the comparisons are mirrored from the right-side case.
				if(LeftSide_rotation>Yrotation){
					LeftSide_rotation-=60f*Time.deltaTime;
					if(LeftSide_rotation<Yrotation){
						LeftSide_rotation=Yrotation;						
					}
					player.GetComponent<Animation>()["LeftSide_Jump"].speed = 1.0f;
				}
				else{dntfall=false;LeftSideJump=false;LeftSideMove=false;}
				transform.eulerAngles = new Vector3(transform.eulerAngles.x,LeftSide_rotation,transform.eulerAngles.z);
			}
			//---------------- 	Left Up Jump --------------//
			if(LeftUpTimerTrig){
				Timer+=Time.deltaTime;
				if(Timer>0.35f && LeftUpJump){
					dntfall=true;Yincrement=transform.position.y+13f;
					Yrotation=transform.eulerAngles.y-20f;
					LeftUP_Rotation=transform.eulerAngles.y;
					Up_Transform = transform.position.y;
					LeftUpMove=true;Timer=0;LeftUpTimerTrig=false;
				}
			}			
			if(LeftUpMove){
				if(LeftUP_Rotation>Yrotation){
					LeftUP_Rotation-=45f*Time.deltaTime;
					if(LeftUP_Rotation<Yrotation){
						LeftUP_Rotation=Yrotation;
					}
				}
				else{dntfall=false;LeftUpJump=false;LeftUpMove=false;}
				
				if(Up_Transform<Yincrement){
					Up_Transform+=40f*Time.deltaTime;
					if(Up_Transform>Yincrement){
						Up_Transform=Yincrement;
					}
				}
				transform.position=new Vector3(transform.position.x,Up_Transform,transform.position.z);
				transform.eulerAngles = new Vector3(transform.eulerAngles.x,LeftUP_Rotation,transform.eulerAngles.z);
			}			
			
			//---------- 		Up Jump 				------------//
			if(UpTimerTrig){
				Timer+=Time.deltaTime;
				if(Timer>0.25f && UpJump){
					dntfall=true;Yincrement=transform.position.y+13f;
					Up_Transform = transform.position.y;
					UpMove=true;Timer=0;UpTimerTrig=false;
				}
			}			
			if(UpMove){
				if(Up_Transform<Yincrement){
					Up_Transform+=40f*Time.deltaTime;
					if(Up_Transform>Yincrement){
						Up_Transform=Yincrement;
					}
				}
				else{dntfall=false;UpMove=false;UpJump=false;}
				transform.position=new Vector3(transform.position.x,Up_Transform,transform.position.z);
			}
			
			//---------- 		Down Jump 				------------//
			if(DownTimerTrig){
				Timer+=Time.deltaTime;
				if(Timer>0.25f && DownJump){
					dntfall=true;
					Yincrement=transform.position.y-13f;
					Up_Transform = transform.position.y;
					DownMove=true;
					Timer=0f;
					DownTimerTrig=false;
				}
			}			
			if(DownMove){
				if(Up_Transform>Yincrement){
					Up_Transform-=40f*Time.deltaTime;
					if(Up_Transform<Yincrement){
						Up_Transform=Yincrement;
					}
				}
				else{dntfall=false;DownJump=false;DownMove=false;}
				transform.position=new Vector3(transform.position.x,Up_Transform,transform.position.z);
			}

			//---------- 		Knife Throw End 		------------//
			// A throw ends with its clip: that side may move and throw again.
			if(RightKnife&&!player.GetComponent<Animation>().IsPlaying("Right_KnifeFull")&&!player.GetComponent<Animation>().IsPlaying("RopKnife_Right")){RightKnife=false;RightKnifePlayTrig=false;}
			if(LeftKnife&&!player.GetComponent<Animation>().IsPlaying("Left_KnifeFull")&&!player.GetComponent<Animation>().IsPlaying("RopKnife_Left")){LeftKnife=false;LeftKnifePlayTrig=false;LeftknifeActive=false;}
		}
		
	}
	
	
	/// <summary>
	/// Diagonal up-left start. It is refused during any jump except a down jump, and during rocket
	/// motion; Update applies the movement after 0.35 s.
	/// </summary>
	void LeftSideUp(){
        if (RightUpJump == false && LeftUpJump == false && LeftSideJump == false && RightSideJump == false && UpJump == false && RocketMove == false)
        {
            LeftUpJump = true;
            player.gameObject.GetComponent<Animation>().Play("LeftUp_Jump");
            player.gameObject.GetComponent<Animation>()["LeftUp_Jump"].speed = 1.0f;
            LeftUpTimerTrig = true;
            gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
        }
	}
	
	
	/// <summary>
	/// With isRocket set, the first left swipe sets RocketLeftTrig and clears the right trigger;
	/// more left swipes do nothing until a right swipe. Otherwise it is refused during another jump
	/// or a right knife throw.
	/// </summary>
	void LeftMove(){

		if(isRocket==false){

            if (RightUpJump == false && LeftUpJump == false && LeftSideJump == false && RightSideJump == false && UpJump == false && RightKnifeDown == false && RightKnife == false && RightKnifePlayTrig == false)
            {
                // A rope slide loop is stopped first so the jump clip is not mixed with it.
                if (player.GetComponent<Animation>().IsPlaying("RopeFall_Left_Loop") || player.GetComponent<Animation>().IsPlaying("RopeFall_Right_Loop"))
                    player.GetComponent<Animation>().Stop();

				// Set before the clip starts so OnSwipe ignores further side swipes at once.
				LeftSideJump=true;

				if(S_R_L){
					player.GetComponent<Animation>().Stop();
					player.gameObject.GetComponent<Animation>().Play("S_to_R_LeftSide");
					player.gameObject.GetComponent<Animation>()["S_to_R_LeftSide"].speed = 1.0f;
					gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
				}
				else if(R_S_L){
					player.GetComponent<Animation>().Stop();
					player.gameObject.GetComponent<Animation>().Play("R_to_S_LeftSide");
					player.gameObject.GetComponent<Animation>()["R_to_S_LeftSide"].speed = 1.0f;
					gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
				}
				else if(R_R_L){
					player.GetComponent<Animation>().Stop();
					player.gameObject.GetComponent<Animation>().Play("R_to_R_LeftSide");
					// The R_R_L clip plays at 1.1 speed and the default LeftSide_Jump at 1.2; the
					// others play at 1.0.
					player.gameObject.GetComponent<Animation>()["R_to_R_LeftSide"].speed = 1.1f;
					gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
				}
				else{
					player.GetComponent<Animation>().Stop();
					player.gameObject.GetComponent<Animation>().Play("LeftSide_Jump");
					player.gameObject.GetComponent<Animation>()["LeftSide_Jump"].speed = 1.2f;
					gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
				}
            // Update waits 0.33 s on this flag before turning the player.
            LeftSideTimerTrig=true;

			}
		}
		else{
			player.GetComponent<Animation>().Stop();
			if(RocketLeftTrig==false){
				RocketRightTrig=false;player.GetComponent<Animation>().Stop("Rocket_Right");RocketLeftTrig=true;
			}
		}
	}
	/// <summary>
	/// Refused while a left knife is active or the left side delay is still counting, as well as
	/// during other jumps. In rocket mode it mirrors LeftMove's toggle.
	/// </summary>
	void Rightside(){
		if(isRocket==false&&LeftknifeActive==false){
            if (RightUpJump == false && LeftUpJump == false && LeftSideJump == false && RightSideJump == false && UpJump == false && LeftSideTimerTrig == false && LeftKnife == false)
            {
				RightSideJump=true;
				player.GetComponent<Animation>().Stop();
				if(S_R_R){
					player.GetComponent<Animation>().Stop();
					player.gameObject.GetComponent<Animation>().Play("S_to_R_RightSide");
					player.gameObject.GetComponent<Animation>()["S_to_R_RightSide"].speed = 1.0f;
					gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
				}
				else if(R_S_R){
					player.GetComponent<Animation>().Stop();
					player.gameObject.GetComponent<Animation>().Play("R_to_S_RightSide");
					player.gameObject.GetComponent<Animation>()["R_to_S_RightSide"].speed = 1.0f;
					gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
				}
				else if(R_R_R){
					player.GetComponent<Animation>().Stop();
					player.gameObject.GetComponent<Animation>().Play("R_to_R_RightSide");
					player.gameObject.GetComponent<Animation>()["R_to_R_RightSide"].speed = 1.0f;
					gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
				}
				else{
					player.GetComponent<Animation>().Stop();
					player.gameObject.GetComponent<Animation>().Play("RightSide_Jump");
					player.gameObject.GetComponent<Animation>()["RightSide_Jump"].speed = 1.0f;
					gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
				}
            RightSideTimerTrig=true;
			}
		}
		else{
			if(RocketRightTrig==false){
				RocketLeftTrig=false;player.GetComponent<Animation>().Stop("Rocket_Left");RocketRightTrig=true;
			}
		}
	}
	
	/// <summary>
	/// Also refused while any right knife flag is set. On a rope it plays the rope catch clip;
	/// otherwise Up_Jump at 1.1 speed. Update moves the player 13 units up after 0.25 s.
	/// </summary>
	public void UpMove1(){

        if (RightUpJump == false && LeftUpJump == false && LeftSideJump == false && RightSideJump == false && UpJump == false && RocketMove == false && RightKnifeDown == false && RightKnife == false && RightKnifePlayTrig == false)
        {
			player.GetComponent<Animation>().Stop();
			UpJump=true;
			if(onRope){
				player.gameObject.GetComponent<Animation>().Play("RopUp_Catch");
				player.gameObject.GetComponent<Animation>()["RopUp_Catch"].speed = 1.2f;
				gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
			}
			else{	
				player.gameObject.GetComponent<Animation>().Play("Up_Jump");
				player.gameObject.GetComponent<Animation>()["Up_Jump"].speed = 1.1f;
				gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
			}
            UpTimerTrig=true;
		}


	}
	
	/// <summary>
	/// Mirrors UpMove1 but is also refused while onRopeMove is set; Update moves the player 13
	/// units down after 0.25 s.
	/// </summary>
	public void DownMove1(){
        if (RightUpJump == false && LeftUpJump == false && LeftSideJump == false && RightSideJump == false && UpJump == false && RocketMove == false && RightKnifeDown == false && RightKnife == false && RightKnifePlayTrig == false && onRopeMove==false)
        {
			player.GetComponent<Animation>().Stop();
			DownJump=true;
			if(onRope){
				player.gameObject.GetComponent<Animation>().Play("RopUp_Catch");
				player.gameObject.GetComponent<Animation>()["RopUp_Catch"].speed = 1.2f;
				gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
			}
			else{player.gameObject.GetComponent<Animation>().Play("Down_Jump");
				gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);}
            DownTimerTrig=true;
		}
	}
	
	/// <summary>
	/// Plays RightUp_Jump at 0.8 speed; the matching wait in Update is 0.375 s.
	/// </summary>
	void rightUp(){
        if (RightUpJump == false && LeftUpJump == false && LeftSideJump == false && RightSideJump == false && UpJump == false && RocketMove == false)
        {
			player.GetComponent<Animation>().Stop();
			RightUpJump=true;
			player.gameObject.GetComponent<Animation>().Play("RightUp_Jump");
			player.gameObject.GetComponent<Animation>()["RightUp_Jump"].speed = 0.8f;
            RightUpTimerTrig=true;
			gameObject.GetComponent<AudioSource>().PlayOneShot(JumpSound);
		}
	}
	//--------------------------------------- 				KNIFE ACTIVATES 	-------------//
	public void TakeRightKnife(){
        if (RightKnife == false && RightKnifeDown == false){if(Collect_coll.KnifeEnable){
		if(onRopeMove){RghtUndrAttak=true;player.GetComponent<Animation>().Play("RopKnife_Right");gameObject.GetComponent<AudioSource>().PlayOneShot(KnifeSound);rightcount++;} else{player.GetComponent<Animation>().Play("Right_KnifeFull");
				gameObject.GetComponent<AudioSource>().PlayOneShot(KnifeSound);rightcount++;
				}
		 RightKnife=true;LeftKnife=false;LeftKnifePlayTrig = false;RightKnifePlayTrig=true;LeftKnifeDown = false;}

		}
	}
	/// <summary>
	/// lftUndrAttk is set before any check, so it is set even when no throw happens. A throw on a
	/// rope sets LeftknifeActive, which keeps Rightside refused until the clip ends.
	/// </summary>
	public void TakeLeftKnife(){ lftUndrAttk=true;
        if (LeftKnife == false && LeftKnifeDown == false){if(Collect_coll.KnifeEnable){
		if(onRopeMove){LeftknifeActive=true;player.GetComponent<Animation>().Play("RopKnife_Left");gameObject.GetComponent<AudioSource>().PlayOneShot(KnifeSound);leftcount++;}
			 else{player.GetComponent<Animation>().Play("Left_KnifeFull");
				gameObject.GetComponent<AudioSource>().PlayOneShot(KnifeSound);leftcount++;
				}
		 LeftKnife=true;LeftKnifePlayTrig = true;}}
	}
	//--------------------------------------- 				ROPE ACTIONS 		-------------//
	public void Rope(){
        if (onRopeMove && gameplayGUIBtns.CurrLevelNo <= 30)
        {
            if (RepeatButtons.t1 == false && RepeatButtons.t2 == false)
            {
                // With no input, an idle clip plays after 1 s, then every 5 s because the timer
                // resets to -4.
                ropeIdels += Time.deltaTime;
                if (ropeIdels > 1.0f)
                {
                    if (ropeleft)
                        player.GetComponent<Animation>().Play("Rope_idel_left");
                    else
                        player.GetComponent<Animation>().Play("Rope_idel_right");
                    ropeIdels = -4.0f;
                }
            }
            // Moves ropetimer to match the clip now playing, so the next climb starts at the right
            // point of the cycle.
            if (RepeatButtons.checkanim)
            {
                if (player.GetComponent<Animation>().IsPlaying("RopeFall_Left_Loop"))
                {
                    player.GetComponent<Animation>().Play("RopeFall_Left");
                    player.GetComponent<Animation>()["RopeFall_Left"].speed = 1.5f;
                    // The left slide loop sets ropetimer to the end of the cycle, so the next
                    // climb frame wraps to 0 and starts RopClimb_Up. The right loop sets it to the
                    // end of the first clip, so RopClimb_Up_Left comes next.
                    ropetimer = (player.GetComponent<Animation>()["RopClimb_Up"].length + player.GetComponent<Animation>()["RopClimb_Up_Left"].length) * 2f;
                }
                else if (player.GetComponent<Animation>().IsPlaying("RopeFall_Right_Loop"))
                {
                    player.GetComponent<Animation>().Play("RopeFall_Right");
                    player.GetComponent<Animation>()["RopeFall_Right"].speed = 1.5f;
                    ropetimer = player.GetComponent<Animation>()["RopClimb_Up"].length * 2;
                }
                if (player.GetComponent<Animation>().IsPlaying("RopClimb_Up"))
                {
                    player.GetComponent<Animation>()["RopClimb_Up"].speed = 1.0f;
                    ropetimer = player.GetComponent<Animation>()["RopClimb_Up"].length * 2f;
                }
                else if (player.GetComponent<Animation>().IsPlaying("RopClimb_Up_Left"))
                {
                    player.GetComponent<Animation>()["RopClimb_Up_Left"].speed = 1.0f;
                    ropetimer = (player.GetComponent<Animation>()["RopClimb_Up"].length + player.GetComponent<Animation>()["RopClimb_Up_Left"].length) * 2f;
                }
                RepeatButtons.checkanim = false;
            }
            if (onropeescape == false)
                if (RepeatButtons.t1 == true)
                {
                    ropeIdels = 0f;
                    RopeDownTimer = 0;
                    if (OnRopEnd == false)
                    {
                        if (!CharRope.isPlaying)
                        {
                            CharRope.GetComponent<AudioSource>().clip = RopeClimbing;
                            CharRope.Play();
                        }
                        // Climbing rises 4 units per second. With clip lengths of 1 s and 1.2 s at
                        // half speed, RopClimb_Up plays for the first 2 s and RopClimb_Up_Left
                        // until 4.4 s, then the cycle restarts at 0.
                        ropetimer += Time.deltaTime;
                        Up_Transform += 4f * Time.deltaTime;
                        if (ropetimer < player.GetComponent<Animation>()["RopClimb_Up"].length * 2f)
                        {
                            player.GetComponent<Animation>().Play("RopClimb_Up");
                            player.GetComponent<Animation>()["RopClimb_Up"].speed = 0.5f;
                            FallRL = true;
                            roperight = true;
                        }
                        else if (ropetimer < (player.GetComponent<Animation>()["RopClimb_Up"].length + player.GetComponent<Animation>()["RopClimb_Up_Left"].length) * 2f)
                        {
                            player.GetComponent<Animation>().Play("RopClimb_Up_Left");
                            player.GetComponent<Animation>()["RopClimb_Up_Left"].speed = 0.5f;
                            FallRL = false;
                            ropeleft = true;
                        }
                        else
                        {
                            ropeleft = roperight = false;
                            ropetimer = 0;
                        }
                    }
                }
            if (RepeatButtons.t2 == true)
            {
                ropeIdels = 0f;
                RopeDownTimer += Time.deltaTime;
                // Down must be held over 0.5 s before sliding, which descends at 8 units per
                // second.
                if (RopeDownTimer > 0.5f)
                    if (RepeatButtons.t2 == true)
                    {
                        onropeescape = false;
                        if (!CharRope.isPlaying)
                        {
                            CharRope.GetComponent<AudioSource>().clip = RopeSliding;
                            CharRope.Play();
                        }
                        if (player.GetComponent<Animation>().IsPlaying("RopeFall_Left_Loop"))
                            ropetimer = (player.GetComponent<Animation>()["RopClimb_Up"].length + player.GetComponent<Animation>()["RopClimb_Up_Left"].length) * 2f;
                        else if (player.GetComponent<Animation>().IsPlaying("RopeFall_Right_Loop"))
                            ropetimer = player.GetComponent<Animation>()["RopClimb_Up"].length * 2;
                        // Stops any pending or running jump motion so Update's jump code cannot
                        // overwrite the sliding height.
                        LeftSideMove = RightSideMove = LeftUpMove = RightUpMove = UpMove = DownMove = RocketMove = LeftUpTimerTrig = LeftSideTimerTrig = RightSideTimerTrig = RightUpTimerTrig = UpTimerTrig = DownTimerTrig = false;
                        Up_Transform -= 8f * Time.deltaTime;
                        transform.position = new Vector3(transform.position.x, Up_Transform, transform.position.z);
                    // The slide loop matches the last climb clip, and is restarted only when it is
                    // not already playing.
                    if(!FallRL){
                        if (!player.GetComponent<Animation>().IsPlaying("RopeFall_Left_Loop")){
                            player.GetComponent<Animation>().Play("RopeFall_Left_Loop");
                        }
                    }
                    else{
                        if (!player.GetComponent<Animation>().IsPlaying("RopeFall_Right_Loop")){
                            player.GetComponent<Animation>().Play("RopeFall_Right_Loop");;
                        }
                    }
                    }
            }
            transform.position = new Vector3(transform.position.x, Up_Transform, transform.position.z);
        }
        else if (onRopeMove && gameplayGUIBtns.CurrLevelNo > 30)
        {
            if (RepeatButtons.t1 == false && RepeatButtons.t2 == false)
            {
                // When input stops after going down, Ladder_DU plays once to turn back to the
                // up-facing pose.
                if (UDanim)
                {
                    player.GetComponent<Animation>().Play("Ladder_DU");
                    UDanim = false;
                }
                ropeIdels += Time.deltaTime;
                // The ladder idle plays after 2 s and then every 6 s; ladderUD picks the
                // down-facing version.
                if (ropeIdels > 2.0f)
                {
                    if (!ladderUD)
                        player.GetComponent<Animation>().Play("Ideal_Ladder");
                    else
                        player.GetComponent<Animation>().Play("Ideal_Ladder_down");

                    ropeIdels = -4.0f;
                }
            }
            if (RepeatButtons.t1 == true)
            {
                if (OnRopEnd == false)
                {
                    if (onropeescape == false)
                    {
                        ropeIdels = 0f;
                        ladderUD = false;
                        if (!CharRope.isPlaying)
                        {
                            CharRope.GetComponent<AudioSource>().clip = Stepping;
                            CharRope.Play();
                        }

                        RopeDownTimer = 0;
                        if (player.GetComponent<Animation>().IsPlaying("ladder") == false)
                        {
                            player.GetComponent<Animation>().Play("ladder");
                        }
                        player.GetComponent<Animation>()["ladder"].speed = 1.5f;
                        Up_Transform += 4f * Time.deltaTime;
                    }
                }
            }
            if (RepeatButtons.t2 == true)
            {
                ropeIdels = 0f;
                ladderUD = true;
                if (!CharRope.isPlaying)
                {
                    CharRope.GetComponent<AudioSource>().clip = Stepping;
                    CharRope.Play();
                }
                // Ladder_UD plays once when descent begins, and ladder_Down waits below until it
                // has finished.
                if (!UDanim)
                {
                    player.GetComponent<Animation>().Play("Ladder_UD");
                    UDanim = true;
                }
                RopeDownTimer += Time.deltaTime;
                if (RopeDownTimer > 0.3f)
                {
                    player.GetComponent<Animation>()["ladder_Down"].speed = 1.2f;
                    if (player.GetComponent<Animation>().IsPlaying("ladder_Down") == false && !player.GetComponent<Animation>().IsPlaying("Ladder_UD"))
                    {
                        player.GetComponent<Animation>().Play("ladder_Down");
                    }
                    LeftSideMove = RightSideMove = LeftUpMove = RightUpMove = UpMove = DownMove = RocketMove = LeftUpTimerTrig = LeftSideTimerTrig = RightSideTimerTrig = RightUpTimerTrig = UpTimerTrig = DownTimerTrig = false;
                    Up_Transform -= 4f * Time.deltaTime;
                    onropeescape = false;
                }
            }
            transform.position = new Vector3(transform.position.x, Up_Transform, transform.position.z);
        }
	}
	
	void OnGUI(){
	}
    public void RopeClimb()
    {
    }
	public void RopeSlip(){
	}
}
