/*
 * Keeps 22 achievement flags, read from PlayerPrefs as Achiv_i (earned) and AchivSubmitStat_i
 * (submitted), and sends each earned but unsubmitted one to
 * DeathPitPlayServiceNew.Instances.reportAchievement. Awake sets the static Instance and keeps the
 * object across scene loads. Start then sizes both bool arrays and fills them, so AllAchivCall
 * must not run before Start. Callers such as AchievementDetect write an Achiv_ key and then call
 * AllAchivCall, which refreshes the arrays and runs Achiv_0 to Achiv_21 in order. Update also
 * grants Achiv_21 once Achiv_0 to Achiv_20 all hold 1.
 */
using UnityEngine;

public class AchievementManager : MonoBehaviour {
	
	/// <summary>
	/// This is set by the first manager's Awake. AchievementDetect calls through it, so it is null
	/// until a manager has woken.
	/// </summary>
	public static AchievementManager Instance;
	
	// Declaring Variables
	
	public bool[] Achievements;
	/// <summary>
	/// Index i is true when AchivSubmitStat_i equals 1, just as Achievements[i] mirrors Achiv_i.
	/// UpdateAchivBools_Local rebuilds both arrays.
	/// </summary>
	public bool[] AchivmntsSubmit_Status;
	
	/// <summary>
	/// Sets the length of both arrays and the bound of the load loop. It must stay at least 22,
	/// because Achiv_0 to Achiv_21 index the arrays directly up to 21.
	/// </summary>
	int TotAchievements;
	
	bool IsAllUnlock = false;
	
	void Awake()
	{
		// A second manager, made when the scene that holds it loads again, removes itself, so one
		// instance polls and reports.
		if (Instance != null) { Destroy(gameObject); return; }
		Instance = this;
		DontDestroyOnLoad(this.gameObject);
		TotAchievements = 22;//Achievements saved for backend
	}
	void Start () 
	{
		// The arrays are created here and not in Awake, so an AllAchivCall made between the two
		// would index null arrays.
		Achievements=new bool[TotAchievements];
		AchivmntsSubmit_Status=new bool[TotAchievements];
		UpdateAchivBools_Local();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The final test, Achiv_21 equal to 0, lets this fire only once: after Achiv_21 is set to
		// 1 the condition stays false. A missing key reads as 0, so every earlier key must be
		// stored as exactly 1. This check does 22 PlayerPrefs reads every frame.
		if(PlayerPrefs.GetInt("Achiv_0")==1 && PlayerPrefs.GetInt("Achiv_1")==1 && PlayerPrefs.GetInt("Achiv_2")==1 && PlayerPrefs.GetInt("Achiv_3")==1 && PlayerPrefs.GetInt("Achiv_4")==1 && 
		   PlayerPrefs.GetInt("Achiv_5")==1 && PlayerPrefs.GetInt("Achiv_6")==1 && PlayerPrefs.GetInt("Achiv_7")==1 && PlayerPrefs.GetInt("Achiv_8")==1 && PlayerPrefs.GetInt("Achiv_9")==1 &&
		   PlayerPrefs.GetInt("Achiv_10")==1 && PlayerPrefs.GetInt("Achiv_11")==1 && PlayerPrefs.GetInt("Achiv_12")==1 && PlayerPrefs.GetInt("Achiv_13")==1 && PlayerPrefs.GetInt("Achiv_14")==1 &&
		   PlayerPrefs.GetInt("Achiv_15")==1 && PlayerPrefs.GetInt("Achiv_16")==1 && PlayerPrefs.GetInt("Achiv_17")==1 && PlayerPrefs.GetInt("Achiv_18")==1 && PlayerPrefs.GetInt("Achiv_19")==1 && PlayerPrefs.GetInt("Achiv_20")==1 && PlayerPrefs.GetInt("Achiv_21")==0
		   )
		{
			PlayerPrefs.SetInt("Achiv_21",1);
			// Reporting goes through AllAchivCall, so index 21 is sent in the same pass as any
			// other pending achievements.
			AllAchivCall();
		}
		
		
	}
	
	//#################### Update Achievement Local Save #####################
	
	void UpdateAchivBools_Local()
	{
		
		
		// GetInt returns 0 for a key never written, so a fresh install loads false into every slot
		// of both arrays.
		for(int i=0;i<TotAchievements;i++)
		{
			if(PlayerPrefs.GetInt("AchivSubmitStat_"+i)==1)
			{
				AchivmntsSubmit_Status[i]=true;
			}
			else
				AchivmntsSubmit_Status[i]=false;
			if(PlayerPrefs.GetInt("Achiv_"+i)==1)
			{
				Achievements[i]=true;
			}
			else
				Achievements[i]=false;
			
		}
	}
	
	
	/// <summary>
	/// The arrays are reloaded first so that flags just written to PlayerPrefs are seen. The 22
	/// checks then run in index order, and each submits at most once per call.
	/// </summary>
	public void AllAchivCall()
	{
		UpdateAchivBools_Local();
		Achiv_0();
		Achiv_1();
		Achiv_2();
		Achiv_3();
		Achiv_4();
		Achiv_5();
		Achiv_6();
		Achiv_7();
		Achiv_8();
		Achiv_9();
		Achiv_10();
		Achiv_11();
		Achiv_12();
		Achiv_13();
		Achiv_14();
		Achiv_15();
		Achiv_16();
		Achiv_17();
		Achiv_18();
		Achiv_19();
		Achiv_20();
		Achiv_21();
	}
	
	void Achiv_0()
	{
		Debug.Log("void Achiv_0()");
		// This reports only when an achievement is earned and not marked submitted. For example,
		// Achiv_0 = 1 with AchivSubmitStat_0 unset gives true and false, so index 0 is sent. Once
		// AchivSubmitStat_0 reads 1, the index is skipped. Each method below repeats this test for
		// its own index.
		if(!AchivmntsSubmit_Status[0] && Achievements[0])//Check Submission_Status & Achievement Status
		{
			SubmitAchivment(0);
			Debug.Log("If_SubmitAchivment_0");
		}
	}
	void Achiv_1()
	{
		Debug.Log("void Achiv_1()");
		if(!AchivmntsSubmit_Status[1] && Achievements[1])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_1");
			SubmitAchivment(1);
		}
	}
	void Achiv_2()
	{
		Debug.Log("void Achiv_1()");
		if(!AchivmntsSubmit_Status[2] && Achievements[2])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_2");
			SubmitAchivment(2);
		}
	}
	void Achiv_3()
	{
		Debug.Log("void Achiv_3()");
		if(!AchivmntsSubmit_Status[3] && Achievements[3])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_3");
			SubmitAchivment(3);
		}
	}
	void Achiv_4()
	{
		Debug.Log("void achiv_4()");
		if(!AchivmntsSubmit_Status[4] && Achievements[4])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_4");
			SubmitAchivment(4);
		}
	}
	void Achiv_5()
	{
		Debug.Log("void achiv_5()");
		if(!AchivmntsSubmit_Status[5] && Achievements[5])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_5");
			SubmitAchivment(5);
		}
	}
	void Achiv_6()
	{
		Debug.Log("void achiv_6()");
		if(!AchivmntsSubmit_Status[6] && Achievements[6])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_6");
			SubmitAchivment(6);
		}
	}
	void Achiv_7()
	{
		Debug.Log("void achiv_7()");
		if(!AchivmntsSubmit_Status[7]&& Achievements[7])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_7");
			SubmitAchivment(7);
		}
	}
	void Achiv_8()
	{
		Debug.Log("void achiv_8()");
		if(!AchivmntsSubmit_Status[8] && Achievements[8])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_8");
			SubmitAchivment(8);
		}
	}
	void Achiv_9()
	{
		Debug.Log("void achiv_9()");
		if(!AchivmntsSubmit_Status[9] && Achievements[9])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_9");
			SubmitAchivment(9);
		}
	}
	void Achiv_10()
	{
		Debug.Log("void achiv_10()");
		if(!AchivmntsSubmit_Status[10] && Achievements[10])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_10");
			SubmitAchivment(10);
		}
	}
	void Achiv_11()
	{
		Debug.Log("void achiv_11()");
		if(!AchivmntsSubmit_Status[11] && Achievements[11])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_11");
			SubmitAchivment(11);
		}
	}
	void Achiv_12()
	{
		Debug.Log("void achiv_12()");
		if(!AchivmntsSubmit_Status[12] && Achievements[12])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_12");
			SubmitAchivment(12);
		}
	}
	void Achiv_13()
	{
		Debug.Log("void achiv_13()");
		if(!AchivmntsSubmit_Status[13] && Achievements[13])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_13");
			SubmitAchivment(13);
		}
	}
	void Achiv_14()
	{
		Debug.Log("void achiv_14()");
		if(!AchivmntsSubmit_Status[14] && Achievements[14])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_14");
			SubmitAchivment(14);
		}
	}
	void Achiv_15()
	{
		Debug.Log("void achiv_15()");
		if(!AchivmntsSubmit_Status[15] && Achievements[15])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_15");
			SubmitAchivment(15);
		}
	}
	void Achiv_16()
	{
		Debug.Log("void achiv_16()");
		if(!AchivmntsSubmit_Status[16] && Achievements[16])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_16");
			SubmitAchivment(16);
		}
	}
	void Achiv_17()
	{
		Debug.Log("void achiv_17()");
		if(!AchivmntsSubmit_Status[17] && Achievements[17])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_17");
			SubmitAchivment(17);
		}
	}
	void Achiv_18()
	{
		Debug.Log("void achiv_18()");
		if(!AchivmntsSubmit_Status[18] && Achievements[18])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_18");
			SubmitAchivment(18);
		}
	}
	void Achiv_19()
	{
		Debug.Log("void achiv_19()");
		if(!AchivmntsSubmit_Status[19] && Achievements[19])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_19");
			SubmitAchivment(19);
		}
	}
	void Achiv_20()
	{
		Debug.Log("void achiv_20()");
		if(!AchivmntsSubmit_Status[20] && Achievements[20])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_20");
			SubmitAchivment(20);
		}
	}
	void Achiv_21()
	{
		Debug.Log("void achiv_21()");
		if(!AchivmntsSubmit_Status[21] && Achievements[21])//Check Submission_Status & Achievement Status
		{
			Debug.Log("If_SubmitAchivment_21");
			SubmitAchivment(21);
		}
	}
	
	
	//#################### Complete Achievement #####################
	
	public void SubmitAchivment(int AchivmntIndex)
	{
		Debug.Log("SubmitAchivment_"+AchivmntIndex);
		// This needs DeathPitPlayServiceNew.Instances to be set. Nothing in this class writes
		// AchivSubmitStat_ keys, so while a key stays unset, each AllAchivCall sends that earned
		// index again.
		DeathPitPlayServiceNew.Instances.reportAchievement(AchivmntIndex);//Play Service Required
	}
	
	/// <summary>
	/// Writes 1 to Achiv_0 through Achiv_20 but not to Achiv_21. A running manager's Update then
	/// finds all 21 set and grants Achiv_21 itself. Being static, this method reports nothing;
	/// reports come from that Update path or from a later AllAchivCall.
	/// </summary>
	public static void Unlockallachv()
	{
		PlayerPrefs.SetInt("Achiv_0",1);
		PlayerPrefs.SetInt("Achiv_1",1);
		PlayerPrefs.SetInt("Achiv_2",1);
		PlayerPrefs.SetInt("Achiv_3",1);
		PlayerPrefs.SetInt("Achiv_4",1);
		PlayerPrefs.SetInt("Achiv_5",1);
		PlayerPrefs.SetInt("Achiv_6",1);
		PlayerPrefs.SetInt("Achiv_7",1);
		PlayerPrefs.SetInt("Achiv_8",1);
		PlayerPrefs.SetInt("Achiv_9",1);
		PlayerPrefs.SetInt("Achiv_10",1);
		PlayerPrefs.SetInt("Achiv_11",1);
		PlayerPrefs.SetInt("Achiv_12",1);
		PlayerPrefs.SetInt("Achiv_13",1);
		PlayerPrefs.SetInt("Achiv_14",1);
		PlayerPrefs.SetInt("Achiv_15",1);
		PlayerPrefs.SetInt("Achiv_16",1);
		PlayerPrefs.SetInt("Achiv_17",1);
		PlayerPrefs.SetInt("Achiv_18",1);
		PlayerPrefs.SetInt("Achiv_19",1);
		PlayerPrefs.SetInt("Achiv_20",1);
	}
}
