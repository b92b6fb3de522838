/*
 * Fills a set of UILabel components and two static values on coillisiontest with fixed numbers for
 * each level: a diamond count, a time written as mm:ss, a life count, and the same time in
 * seconds. Start resets the shared static timers and looks up the labels by scene object name.
 * Update then picks one of 45 hard-coded level entries every frame and writes its values. The
 * isMenu flag selects the mode: on a menu the level comes from SubLevelButtons.load_level and only
 * three labels are filled, while in gameplay the level comes from gameplayGUIBtns.CurrLevelNo and
 * the pause, level-number and _LcU labels are filled as well.
 */
using UnityEngine;

public class AssignValues : MonoBehaviour 
{
	
	/// <summary>
	/// Label on the object named DimondLabel_Ac, written in both modes; in gameplay its text is
	/// copied into Diamond_LC right after each write.
	/// </summary>
	private UILabel Dimond;
	/// <summary>
	/// Label on TimeLabel_Ac that holds the level time as an mm:ss string; in gameplay Time_LC
	/// copies its text.
	/// </summary>
	private UILabel mintime;
	/// <summary>
	/// Looked up only when isMenu is false, so it stays null on a menu; every write to it sits
	/// inside an if(!isMenu) guard for that reason.
	/// </summary>
	private UILabel Diamond_LC;
	private UILabel Time_LC;
	/// <summary>
	/// Pause labels are also gameplay-only and null on a menu; they get the same literals as Dimond
	/// and mintime rather than a copy of their text.
	/// </summary>
	private UILabel PauseDiamoind;
	private UILabel PauseTime;
	/// <summary>
	/// Every level entry sets this label to "2", so the shown life count does not vary by level.
	/// </summary>
	private UILabel lifecount;
	/// <summary>
	/// These three are static, so they can be reached without an instance. They keep pointing at
	/// whatever the last non-menu Start found, because menu instances never assign them.
	/// </summary>
	public static UILabel LevelNumber;
	public static UILabel LevelComplete;
	public static UILabel LevelNo_DetailPg;
	/// <summary>
	/// Static fields keep their values for the whole run, across scene loads, so their default of
	/// zero applies only once; Start resets them each time an instance starts.
	/// </summary>
	public static float timer;
	public static float timercomp;
	/// <summary>
	/// Public, so each instance takes its value from the Inspector. True selects menu mode:
	/// CurrLevelNo is cleared, only the three _Ac labels are looked up, and load_level becomes able
	/// to pick the level.
	/// </summary>
	public bool isMenu;
	
	/// <summary>
	/// Runs once before the first Update, so every label reference that Update writes to is in
	/// place by then.
	/// </summary>
	void Start ()
	{
		// Zeroing both shared timers here stops values from an earlier scene or level from
		// carrying into this one.
		timer = 0f;
		timercomp = 0f;
		
		// GameObject.Find returns only an active object with this exact name. If none exists,
		// GetComponent is called on null and Start stops with an exception, leaving every later
		// field unset and making Update fail on its first write.
		Dimond = GameObject.Find("DimondLabel_Ac").GetComponent<UILabel>();
		mintime = GameObject.Find("TimeLabel_Ac").GetComponent<UILabel>();
		lifecount = GameObject.Find("LifeCount_Ac").GetComponent<UILabel>();
		
		// Menu mode needs only the three labels found above; gameplay mode looks up seven more.
		if(isMenu)
		{
			// Clearing CurrLevelNo to 0 makes every level entry's first test fail, so on a menu
			// the choice falls to the load_level test, e.g. load_level 5 selects the level-5
			// entry.
			gameplayGUIBtns.CurrLevelNo=0;
			
		}
		else
		{
			// These names must also exist and be active in a gameplay scene. A missing one stops
			// Start partway through, and the fields after it stay null.
			PauseDiamoind = GameObject.Find("DimondLabel").GetComponent<UILabel>();
			PauseTime = GameObject.Find("TimeLabel").GetComponent<UILabel>();
			LevelNumber = GameObject.Find("BG_Level_Label").GetComponent<UILabel>();
			LevelComplete = GameObject.Find("BG_Level_Complete").GetComponent<UILabel>();
			LevelNo_DetailPg = GameObject.Find("Level_No").GetComponent<UILabel>();
			Diamond_LC = GameObject.Find("DimondLabel_LcU").GetComponent<UILabel>();
			Time_LC = GameObject.Find("TimeLabel_LcU").GetComponent<UILabel>();
		}
	}
	
	//Update is called once per frame
	void Update () 
	{
		
		// The chain is tested top down and the first match wins: on a menu with CurrLevelNo 0 and
		// load_level 3, the tests for levels 1 and 2 fail and the level-3 entry runs. In gameplay
		// only CurrLevelNo can select a level, because the load_level test also requires isMenu. A
		// number outside 1 to 45, such as the 0 set on a menu with no load_level match, selects
		// nothing and leaves every label with its last text. Because this runs every frame, any
		// other change to these labels is overwritten on the next frame while an entry matches.
		if(gameplayGUIBtns.CurrLevelNo == 1 || (SubLevelButtons.load_level==1 && isMenu))
		{
			// maxDiamond and the diamond text are separate literals that carry the same number, 3
			// here; a change to one level must update both, plus the matching PauseDiamoind
			// literal.
			coillisiontest.maxDiamond = 3;
			Dimond.text = "3";
			mintime.text = "00:06";
			// Set outside the isMenu guard, because lifecount is found in both modes.
			lifecount.text = "2";
			
			// Needed because the pause, level-number and _LcU labels are null on a menu, and
			// writing to them there would throw every frame.
			if(!isMenu)
			{
				PauseDiamoind.text = "3";
				PauseTime.text = "00:06";
				// In gameplay CurrLevelNo is always the number of the matched entry, so this shows
				// "1" here; both level-number labels get the same string.
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// The _LcU labels copy the text that was just written rather than a literal, so
				// they always match Dimond and mintime even if only those two literals are edited.
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				// TimeElapsed4Star holds the mm:ss time in seconds: "00:06" gives 0*60 + 6 = 6.
				// Every entry keeps this rule, so the two values must change together.
				coillisiontest.TimeElapsed4Star = 6f;
				
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 2 || (SubLevelButtons.load_level==2 && isMenu))
		{			
			// Level 2 raises the count to 8 diamonds; the time "00:14" becomes 14 seconds below.
			coillisiontest.maxDiamond = 8;
			Dimond.text = "8";
			mintime.text = "00:14";
			lifecount.text = "2";
			
			if(!isMenu)
			{
				PauseDiamoind.text = "8";
				PauseTime.text = "00:14";
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				// "00:14" gives 0*60 + 14 = 14.
				coillisiontest.TimeElapsed4Star = 14f;
				
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 3 || (SubLevelButtons.load_level==3 && isMenu))
		{
			// From level 3 on, the _LcU copies are written before the level-number labels. These
			// writes are independent, so the order makes no difference.
			coillisiontest.maxDiamond = 7;
			Dimond.text = "7";
			mintime.text = "00:12";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "7";
				PauseTime.text = "00:12";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "00:12" gives 12 seconds, even though this level has one diamond fewer than
				// level 2.
				coillisiontest.TimeElapsed4Star = 12f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 4 || (SubLevelButtons.load_level==4 && isMenu))
		{
			// Level 4 jumps to 21 diamonds and 50 seconds, a larger entry than levels 5 to 8 that
			// follow.
			coillisiontest.maxDiamond = 21;
			Dimond.text = "21";
			mintime.text = "00:50";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "21";
				PauseTime.text = "00:50";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "00:50" gives 0*60 + 50 = 50.
				coillisiontest.TimeElapsed4Star = 50f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 5 || (SubLevelButtons.load_level==5 && isMenu))
		{
			coillisiontest.maxDiamond = 14;
			Dimond.text = "14";
			mintime.text = "00:40";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "14";
				PauseTime.text = "00:40";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "00:40" gives 40 seconds.
				coillisiontest.TimeElapsed4Star = 40f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 6 || (SubLevelButtons.load_level==6 && isMenu))
		{
			coillisiontest.maxDiamond = 15;
			Dimond.text = "15";
			mintime.text = "00:45";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "15";
				PauseTime.text = "00:45";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "00:45" gives 45 seconds.
				coillisiontest.TimeElapsed4Star = 45f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 7 || (SubLevelButtons.load_level==7 && isMenu))
		{
			coillisiontest.maxDiamond = 12;
			Dimond.text = "12";
			mintime.text = "00:40";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "12";
				PauseTime.text = "00:40";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// Level 7 shares the 40-second time with level 5 but has 12 diamonds instead of
				// 14.
				coillisiontest.TimeElapsed4Star = 40f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 8 || (SubLevelButtons.load_level==8 && isMenu))
		{
			coillisiontest.maxDiamond = 14;
			Dimond.text = "14";
			mintime.text = "00:45";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "14";
				PauseTime.text = "00:45";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// Level 8 has the same 14 diamonds as level 5 but uses the 45-second time of level
				// 6.
				coillisiontest.TimeElapsed4Star = 45f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 9 || (SubLevelButtons.load_level==9 && isMenu))
		{
			coillisiontest.maxDiamond = 16;
			Dimond.text = "16";
			// The first entry over one minute; the string keeps the zero-padded mm:ss form that
			// the other entries use.
			mintime.text = "01:05";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "16";
				PauseTime.text = "01:05";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:05" gives 1*60 + 5 = 65, so the seconds value no longer shows the digits of
				// the string.
				coillisiontest.TimeElapsed4Star = 65f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 10 || (SubLevelButtons.load_level==10 && isMenu))
		{
			coillisiontest.maxDiamond = 17;
			Dimond.text = "17";
			// Levels 10 and 11 share the same "02:20" time but set different diamond counts, 17
			// and 21.
			mintime.text = "02:20";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "17";
				PauseTime.text = "02:20";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "02:20" gives 2*60 + 20 = 140.
				coillisiontest.TimeElapsed4Star = 140f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 11 || (SubLevelButtons.load_level==11 && isMenu))
		{
			coillisiontest.maxDiamond = 21;
			Dimond.text = "21";
			mintime.text = "02:20";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "21";
				PauseTime.text = "02:20";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// Same 140 seconds as level 10; only the diamond literals differ between the two
				// entries.
				coillisiontest.TimeElapsed4Star = 140f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 12 || (SubLevelButtons.load_level==12 && isMenu))
		{
			coillisiontest.maxDiamond = 20;
			Dimond.text = "20";
			mintime.text = "01:55";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "20";
				PauseTime.text = "01:55";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:55" gives 1*60 + 55 = 115.
				coillisiontest.TimeElapsed4Star = 115f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 13 || (SubLevelButtons.load_level==13 && isMenu))
		{
			coillisiontest.maxDiamond = 16;
			Dimond.text = "16";
			mintime.text = "01:40";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "16";
				PauseTime.text = "01:40";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:40" gives 1*60 + 40 = 100.
				coillisiontest.TimeElapsed4Star = 100f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 14 || (SubLevelButtons.load_level==14 && isMenu))
		{
			coillisiontest.maxDiamond = 16;
			Dimond.text = "16";
			mintime.text = "01:35";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "16";
				PauseTime.text = "01:35";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:35" gives 60 + 35 = 95.
				coillisiontest.TimeElapsed4Star = 95f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 15 || (SubLevelButtons.load_level==15 && isMenu))
		{
			coillisiontest.maxDiamond = 14;
			Dimond.text = "14";
			mintime.text = "01:25";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "14";
				PauseTime.text = "01:25";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:25" gives 60 + 25 = 85.
				coillisiontest.TimeElapsed4Star = 85f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 16 || (SubLevelButtons.load_level==16 && isMenu))
		{
			// Level 16 drops back to a short 25-second entry with 10 diamonds.
			coillisiontest.maxDiamond = 10;
			Dimond.text = "10";
			mintime.text = "00:25";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "10";
				PauseTime.text = "00:25";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "00:25" gives 25 seconds.
				coillisiontest.TimeElapsed4Star = 25f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 17 || (SubLevelButtons.load_level==17 && isMenu))
		{
			coillisiontest.maxDiamond = 14;
			Dimond.text = "14";
			mintime.text = "00:40";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "14";
				PauseTime.text = "00:40";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				coillisiontest.TimeElapsed4Star = 40f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 18 || (SubLevelButtons.load_level==18 && isMenu))
		{
			coillisiontest.maxDiamond = 16;
			Dimond.text = "16";
			mintime.text = "00:40";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "16";
				PauseTime.text = "00:40";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// Levels 17 and 18 both use 40 seconds; level 18 has 16 diamonds against 14.
				coillisiontest.TimeElapsed4Star = 40f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 19 || (SubLevelButtons.load_level==19 && isMenu))
		{
			coillisiontest.maxDiamond = 11;
			Dimond.text = "11";
			mintime.text = "00:30";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "11";
				PauseTime.text = "00:30";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "00:30" gives 30 seconds.
				coillisiontest.TimeElapsed4Star = 30f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 20 || (SubLevelButtons.load_level==20 && isMenu))
		{
			coillisiontest.maxDiamond = 16;
			Dimond.text = "16";
			mintime.text = "00:55";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "16";
				PauseTime.text = "00:55";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "00:55" gives 55 seconds.
				coillisiontest.TimeElapsed4Star = 55f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 21 || (SubLevelButtons.load_level==21 && isMenu))
		{
			coillisiontest.maxDiamond = 14;
			Dimond.text = "14";
			mintime.text = "00:52";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "14";
				PauseTime.text = "00:52";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "00:52" gives 52; this is one of the few times not on a five-second step.
				coillisiontest.TimeElapsed4Star = 52f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 22 || (SubLevelButtons.load_level==22 && isMenu))
		{
			coillisiontest.maxDiamond = 17;
			Dimond.text = "17";
			mintime.text = "00:50";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "17";
				PauseTime.text = "00:50";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "00:50" gives 50 seconds, the same as level 4.
				coillisiontest.TimeElapsed4Star = 50f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 23 || (SubLevelButtons.load_level==23 && isMenu))
		{
			coillisiontest.maxDiamond = 19;
			Dimond.text = "19";
			mintime.text = "00:45";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "19";
				PauseTime.text = "00:45";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// Levels 23 and 24 both use 45 seconds, with 19 and 17 diamonds.
				coillisiontest.TimeElapsed4Star = 45f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 24 || (SubLevelButtons.load_level==24 && isMenu))
		{
			coillisiontest.maxDiamond = 17;
			Dimond.text = "17";
			mintime.text = "00:45";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "17";
				PauseTime.text = "00:45";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				coillisiontest.TimeElapsed4Star = 45f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 25 || (SubLevelButtons.load_level==25 && isMenu))
		{
			coillisiontest.maxDiamond = 20;
			Dimond.text = "20";
			mintime.text = "01:25";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "20";
				PauseTime.text = "01:25";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:25" gives 1*60 + 25 = 85, the same seconds value as levels 15, 27, 30 and
				// 33.
				coillisiontest.TimeElapsed4Star = 85f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 26 || (SubLevelButtons.load_level==26 && isMenu))
		{
			coillisiontest.maxDiamond = 25;
			Dimond.text = "25";
			mintime.text = "01:10";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "25";
				PauseTime.text = "01:10";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:10" gives 60 + 10 = 70.
				coillisiontest.TimeElapsed4Star = 70f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 27 || (SubLevelButtons.load_level==27 && isMenu))
		{
			coillisiontest.maxDiamond = 28;
			Dimond.text = "28";
			mintime.text = "01:25";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "28";
				PauseTime.text = "01:25";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// Same 85 seconds as level 25, with 28 diamonds instead of 20.
				coillisiontest.TimeElapsed4Star = 85f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 28 || (SubLevelButtons.load_level==28 && isMenu))
		{
			coillisiontest.maxDiamond = 25;
			Dimond.text = "25";
			mintime.text = "01:50";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "25";
				PauseTime.text = "01:50";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:50" gives 1*60 + 50 = 110.
				coillisiontest.TimeElapsed4Star = 110f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 29 || (SubLevelButtons.load_level==29 && isMenu))
		{
			coillisiontest.maxDiamond = 28;
			Dimond.text = "28";
			mintime.text = "01:45";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "28";
				PauseTime.text = "01:45";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:45" gives 60 + 45 = 105.
				coillisiontest.TimeElapsed4Star = 105f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 30 || (SubLevelButtons.load_level==30 && isMenu))
		{
			coillisiontest.maxDiamond = 26;
			Dimond.text = "26";
			mintime.text = "01:25";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "26";
				PauseTime.text = "01:25";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:25" gives 85 seconds with 26 diamonds.
				coillisiontest.TimeElapsed4Star = 85f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 31 || (SubLevelButtons.load_level==31 && isMenu))
		{
			// Level 31 is another short entry: 11 diamonds and 35 seconds.
			coillisiontest.maxDiamond = 11;
			Dimond.text = "11";
			mintime.text = "00:35";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "11";
				PauseTime.text = "00:35";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "00:35" gives 35 seconds.
				coillisiontest.TimeElapsed4Star = 35f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 32 || (SubLevelButtons.load_level==32 && isMenu))
		{
			coillisiontest.maxDiamond = 14;
			Dimond.text = "14";
			mintime.text = "01:10";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "14";
				PauseTime.text = "01:10";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:10" gives 70 seconds, the same as level 26.
				coillisiontest.TimeElapsed4Star = 70f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 33 || (SubLevelButtons.load_level==33 && isMenu))
		{
			coillisiontest.maxDiamond = 19;
			Dimond.text = "19";
			mintime.text = "01:25";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "19";
				PauseTime.text = "01:25";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:25" gives 85 seconds.
				coillisiontest.TimeElapsed4Star = 85f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 34 || (SubLevelButtons.load_level==34 && isMenu))
		{
			coillisiontest.maxDiamond = 20;
			Dimond.text = "20";
			mintime.text = "01:35";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "20";
				PauseTime.text = "01:35";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:35" gives 60 + 35 = 95.
				coillisiontest.TimeElapsed4Star = 95f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 35 || (SubLevelButtons.load_level==35 && isMenu))
		{
			coillisiontest.maxDiamond = 19;
			Dimond.text = "19";
			mintime.text = "01:40";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "19";
				PauseTime.text = "01:40";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:40" gives 100 seconds.
				coillisiontest.TimeElapsed4Star = 100f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 36 || (SubLevelButtons.load_level==36 && isMenu))
		{
			coillisiontest.maxDiamond = 24;
			Dimond.text = "24";
			mintime.text = "01:50";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "24";
				PauseTime.text = "01:50";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:50" gives 110 seconds, the same as levels 28 and 38.
				coillisiontest.TimeElapsed4Star = 110f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 37 || (SubLevelButtons.load_level==37 && isMenu))
		{
			coillisiontest.maxDiamond = 20;
			Dimond.text = "20";
			mintime.text = "01:40";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "20";
				PauseTime.text = "01:40";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:40" gives 100 seconds, the same as levels 13 and 35.
				coillisiontest.TimeElapsed4Star = 100f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 38 || (SubLevelButtons.load_level==38 && isMenu))
		{
			coillisiontest.maxDiamond = 19;
			Dimond.text = "19";
			mintime.text = "01:50";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "19";
				PauseTime.text = "01:50";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "01:50" gives 110 seconds with 19 diamonds.
				coillisiontest.TimeElapsed4Star = 110f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 39 || (SubLevelButtons.load_level==39 && isMenu))
		{
			coillisiontest.maxDiamond = 24;
			Dimond.text = "24";
			mintime.text = "02:10";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "24";
				PauseTime.text = "02:10";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "02:10" gives 2*60 + 10 = 130.
				coillisiontest.TimeElapsed4Star = 130f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 40 || (SubLevelButtons.load_level==40 && isMenu))
		{
			coillisiontest.maxDiamond = 20;
			Dimond.text = "20";
			mintime.text = "02:10";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "20";
				PauseTime.text = "02:10";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// Level 40 has the same 130 seconds as level 39 but 20 diamonds instead of 24.
				coillisiontest.TimeElapsed4Star = 130f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 41 || (SubLevelButtons.load_level==41 && isMenu))
		{
			coillisiontest.maxDiamond = 23;
			Dimond.text = "23";
			mintime.text = "02:20";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "23";
				PauseTime.text = "02:20";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "02:20" gives 140 seconds, the same as levels 10 and 11.
				coillisiontest.TimeElapsed4Star = 140f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 42 || (SubLevelButtons.load_level==42 && isMenu))
		{
			coillisiontest.maxDiamond = 26;
			Dimond.text = "26";
			mintime.text = "02:10";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "26";
				PauseTime.text = "02:10";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "02:10" gives 130 seconds with 26 diamonds.
				coillisiontest.TimeElapsed4Star = 130f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 43 || (SubLevelButtons.load_level==43 && isMenu))
		{
			coillisiontest.maxDiamond = 25;
			Dimond.text = "25";
			mintime.text = "02:00";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "25";
				PauseTime.text = "02:00";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "02:00" gives 2*60 + 0 = 120.
				coillisiontest.TimeElapsed4Star = 120f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 44 || (SubLevelButtons.load_level==44 && isMenu))
		{
			coillisiontest.maxDiamond = 25;
			Dimond.text = "25";
			mintime.text = "02:30";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "25";
				PauseTime.text = "02:30";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "02:30" gives 2*60 + 30 = 150.
				coillisiontest.TimeElapsed4Star = 150f;
			}
		}
		else if(gameplayGUIBtns.CurrLevelNo == 45 || (SubLevelButtons.load_level==45 && isMenu))
		{
			// Level 45 is the last entry and the largest one, with 40 diamonds and three minutes.
			// Any CurrLevelNo or load_level above 45 falls past it and changes nothing.
			coillisiontest.maxDiamond = 40;
			Dimond.text = "40";
			mintime.text = "03:00";
			lifecount.text = "2";
			if(!isMenu)
			{
				PauseDiamoind.text = "40";
				PauseTime.text = "03:00";
				Diamond_LC.text = Dimond.text;
				Time_LC.text = mintime.text;
				LevelNumber.text = gameplayGUIBtns.CurrLevelNo.ToString();
				LevelComplete.text = gameplayGUIBtns.CurrLevelNo.ToString();
				// "03:00" gives 3*60 + 0 = 180. This is the largest seconds value any entry sets.
				coillisiontest.TimeElapsed4Star = 180f;
			}
		}
	}
}
