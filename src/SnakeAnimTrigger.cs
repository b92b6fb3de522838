/*
 * Plays snake clips on the "snake_anims" object's Animation component. When the "HandCube"
 * collider enters, OnTriggerEnter picks a clip from this trigger object's own name. Update
 * separately replays the clip named in animname each frame with ClampForever. Start clears
 * animname, so Update plays nothing until it is set.
 */
using UnityEngine;

public class SnakeAnimTrigger : MonoBehaviour {
	public GameObject snakenewanims;
	/// <summary>
	/// Only "snakeanim0" to "snakeanim2" have any effect in Update; other values are ignored.
	/// </summary>
	public string animname;
	// Use this for initialization
	void Start () {
		animname=string.Empty;
		snakenewanims=GameObject.Find("snake_anims");	
	}
	
	// Update is called once per frame
	void Update () {
		// Play is called every frame while animname matches, and ClampForever holds the clip on
		// its last frame.
		if(animname=="snakeanim0")
		{
			snakenewanims.GetComponent<Animation>().Play(animname);
			snakenewanims.GetComponent<Animation>()[animname].wrapMode = WrapMode.ClampForever;		
		}
		else if(animname=="snakeanim1")
		{
			snakenewanims.GetComponent<Animation>().Play(animname);
			snakenewanims.GetComponent<Animation>()[animname].wrapMode = WrapMode.ClampForever;		
		}
		else if(animname=="snakeanim2")
		{
			snakenewanims.GetComponent<Animation>().Play(animname);
			snakenewanims.GetComponent<Animation>()[animname].wrapMode = WrapMode.ClampForever;		
		}
	}
	/// <summary>
	/// SnakeAnimations1 plays snakeanim1 once, and SnakeAnimations2 and SnakeAnimations3 loop
	/// snakeanim2 and snakeanim3. The wrap mode is set on the whole Animation component, not on the
	/// clip state.
	/// </summary>
	void OnTriggerEnter(Collider mColli)
	{
		if(mColli.GetComponent<Collider>().gameObject.name=="HandCube" && gameObject.name=="SnakeAnimations1")
		{
			snakenewanims.GetComponent<Animation>().Play("snakeanim1");
			snakenewanims.GetComponent<Animation>()["snakeanim1"].speed = 1f;
			snakenewanims.GetComponent<Animation>().wrapMode = WrapMode.Once;

		}
		if(mColli.GetComponent<Collider>().gameObject.name=="HandCube" && gameObject.name=="SnakeAnimations2")
		{
			snakenewanims.GetComponent<Animation>().Play("snakeanim2");
			snakenewanims.GetComponent<Animation>()["snakeanim2"].speed = 1f;
			snakenewanims.GetComponent<Animation>().wrapMode = WrapMode.Loop;
		
		}
		if(mColli.GetComponent<Collider>().gameObject.name=="HandCube" && gameObject.name=="SnakeAnimations3")
		{
			snakenewanims.GetComponent<Animation>().Play("snakeanim3");
			snakenewanims.GetComponent<Animation>()["snakeanim3"].speed = 1f;
			snakenewanims.GetComponent<Animation>().wrapMode = WrapMode.Loop;
		
		}

	}
}
