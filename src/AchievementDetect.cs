/*
 * Marks an achievement as earned when the object named HandCube enters the trigger on one of
 * several named scene objects. The name of the object holding this script picks which PlayerPrefs
 * key is set to 1. AchievementManager.Instance.AllAchivCall then reloads the saved flags and
 * reports any that are earned but not yet submitted. For Dieb4finalstone the code only sets
 * Trigger_Achv17 and makes no report.
 */
using UnityEngine;

public class AchievementDetect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider Col)
	{
		// This branch does not read Achiv_0 first, so every HandCube contact writes it again and
		// calls AllAchivCall again.
		if(this.gameObject.name=="SmallStone_Achiv_0")
		{
			if ((Col.GetComponent<Collider>().gameObject).name == "HandCube")
			{
					print("Snake achvment");
					PlayerPrefs.SetInt("Achiv_0",1);
					AchievementManager.Instance.AllAchivCall();
			}

		}
		else if(this.gameObject.name=="Bat_Achiv_1" && PlayerPrefs.GetInt("Achiv_1")==0)
		{
			
			if ((Col.GetComponent<Collider>().gameObject).name == "HandCube")
			{
					PlayerPrefs.SetInt("Achiv_1",1);
					AchievementManager.Instance.AllAchivCall();
			}
			
		}
		else if(this.gameObject.name=="Spider_Achiv_2" && PlayerPrefs.GetInt("Achiv_2")==0)
		{
			
			if ((Col.GetComponent<Collider>().gameObject).name == "HandCube")
			{
						PlayerPrefs.SetInt("Achiv_2",1);
						AchievementManager.Instance.AllAchivCall();
			}
			
		}
		else if(this.gameObject.name=="Bee_Achiv_3" && PlayerPrefs.GetInt("Achiv_3")==0)
		{
			
			if ((Col.GetComponent<Collider>().gameObject).name == "HandCube")
			{
						PlayerPrefs.SetInt("Achiv_3",1);
						AchievementManager.Instance.AllAchivCall();
			}
			
		}
		else if(this.gameObject.name=="Salamender_Achiv_13" && PlayerPrefs.GetInt("Achiv_13")==0)
		{
			
			if ((Col.GetComponent<Collider>().gameObject).name == "HandCube")
			{
						PlayerPrefs.SetInt("Achiv_13",1);
						AchievementManager.Instance.AllAchivCall();
			}
			
		}
		else if(this.gameObject.name=="Dieb4finalstone")
		{
			// The flag is tested before the name, so once it holds 1, later contacts do nothing.
			if(PlayerPrefs.GetInt("Trigger_Achv17") == 0) 
			{
				if((Col.GetComponent<Collider>().gameObject).name=="HandCube")
				{
					print("Dieb4finalstone");
					PlayerPrefs.SetInt("Trigger_Achv17",1);
				}
			}
		}
	}

}
