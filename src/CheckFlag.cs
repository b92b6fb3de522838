/*
 * Runs one save checkpoint: the player buys it for 20 diamonds, either by double-tapping a
 * collider tagged SaveCheckPoint while inside this trigger, or when
 * gameplayGUIBtns.Checkpoint_Activated is raised. Start takes the checkpoint number from the
 * object's name and restores activation from the PlayerPrefs key "checkpoint_act" plus that
 * number. Update compares the number with the stored "checkpoint" value minus one, which picks out
 * the last saved flag, and counts taps inside a half-second window. ActivateCheckPoint either
 * spends diamonds and advances "checkpoint", or shows the not-enough-diamonds panel and freezes
 * time. The trigger callbacks set isplayer, which both activation paths in Update require.
 */
using UnityEngine;

public class CheckFlag : MonoBehaviour
{
	public GameObject morpher;

	public GameObject pointlight;

	public GameObject Taplabel;

	public AudioClip CheckPointSound;

	public AudioSource mCheckPointer;

	/// <summary>
	/// Last character of the object's name when the name is exactly 11 characters long; otherwise
	/// it stays null and the PlayerPrefs key becomes plain "checkpoint_act".
	/// </summary>
	public string checkPoint_No;

	public string checkpointnn;

	public string name;

	public bool onetime;

	public bool once1;

	public bool activated;

	public bool isplayer;

	public Camera GameCam;

	public Animator ropeA;

	/// <summary>
	/// Shared across instances: set true when the player enters any checkpoint trigger and cleared
	/// on exit or after the last-saved flag lights up.
	/// </summary>
	public static bool inst;

	public static GameObject EarnDimnds;

	public static bool earnpanel_enabled;

	/// <summary>
	/// Shared by all checkpoints, so the save popup opens at most once until the player leaves a
	/// trigger.
	/// </summary>
	public static bool checkNotfi_Onetim;

	public static bool isGamePause;

	public bool once;

	public static bool Level5Tut_enabled;

	public UILabel TextInst;

	public Animator Notificaton_Popup;

	public float Notifi_Show_Time;

	public GameObject handTut;

	/// <summary>
	/// Taps counted since the first one; Update resets it to 0 after 0.5 s, so two taps inside that
	/// window count as a double tap.
	/// </summary>
	public int ClickCount;

	public float CountTimer;

	public int CCOunt;

	private void Start()
	{
		CheckFlag.Level5Tut_enabled = false;
		CheckFlag.isGamePause = false;
		base.gameObject.GetComponent<Animator>().applyRootMotion = false;
		this.Notificaton_Popup = GameObject.Find("SvePop").GetComponent<Animator>();
		CheckFlag.checkNotfi_Onetim = false;
		CheckFlag.earnpanel_enabled = false;
		CheckFlag.EarnDimnds = GameObject.Find("NotEnouf_Dimnds");
		// Springs the panel to y = 1000 so it starts off screen; the failure branch of
		// ActivateCheckPoint springs it back to the origin.
		SpringPanel.Begin(CheckFlag.EarnDimnds, new Vector3(0f, 1000f, 0f), 8f);
		this.isplayer = false;
		this.TextInst = GameObject.Find("DoubleTap").GetComponent<UILabel>();
		this.TextInst.alpha = 0f;
		if (Application.loadedLevelName == "Level_5")
		{
			this.ropeA = GameObject.Find("Rope").GetComponent<Animator>();
		}
		this.GameCam = GameObject.Find("Camera").GetComponent<Camera>();
		this.name = base.gameObject.name;
		// A name of 11 characters that ends in "3" gives checkpoint "3".
		if (this.name.Length == 11)
		{
			this.checkPoint_No = this.name.Substring(this.name.Length - 1);
		}
		this.onetime = false;
		this.CheckPointSound = (AudioClip)Resources.Load("CheckPoint");
		this.mCheckPointer = base.gameObject.GetComponent<AudioSource>();
		this.mCheckPointer.clip = this.CheckPointSound;
		// GetInt returns 0 for a missing key, so a checkpoint never saved starts inactive.
		if (PlayerPrefs.GetInt("checkpoint_act" + this.checkPoint_No) == 1)
		{
			this.activated = true;
		}
		if (Application.loadedLevelName == "Level_5")
		{
			this.handTut.SetActive(false);
		}
	}

	private void Update()
	{
		// Reapplied every frame, so the morpher and light stay on once activated.
		if (this.activated)
		{
			this.morpher.SetActive(true);
			this.pointlight.SetActive(true);
		}
		this.checkpointnn = (PlayerPrefs.GetInt("checkpoint") - 1).ToString();
		// "checkpoint" holds the last saved number plus one: saving "2" stores 3, and 3 - 1 gives
		// "2". The sound plays once per instance because of once1.
		if (this.checkPoint_No == (PlayerPrefs.GetInt("checkpoint") - 1).ToString() && !this.once1)
		{
			this.mCheckPointer.Play();
			CheckFlag.inst = false;
			this.morpher.SetActive(true);
			this.pointlight.SetActive(true);
			this.activated = true;
			this.once1 = true;
		}
		if (this.ClickCount > 0)
		{
			this.CountTimer += Time.deltaTime;
			if (this.CountTimer > 0.5f)
			{
				this.ClickCount = 0;
				this.CountTimer = 0f;
			}
		}
		// Activation by the UI button path; the flag is cleared afterwards so it acts only once.
		if (gameplayGUIBtns.Checkpoint_Activated && !this.activated && this.isplayer && !this.onetime && this.checkPoint_No != (PlayerPrefs.GetInt("checkpoint") - 1).ToString())
		{
			this.ActivateCheckPoint();
			gameplayGUIBtns.instance.vido_dimonds.enabled = true;
			gameplayGUIBtns.instance.Buydimond.enabled = true;
			gameplayGUIBtns.Checkpoint_Activated = false;
		}
		// Every press counts toward ClickCount, but activation needs the ray to hit a
		// SaveCheckPoint collider on the second tap or later.
		if (Input.GetMouseButtonDown(0) && !this.activated && this.isplayer && !this.onetime && this.checkPoint_No != (PlayerPrefs.GetInt("checkpoint") - 1).ToString() && !CheckFlag.isGamePause)
		{
			this.ClickCount++;
			Ray ray = this.GameCam.ScreenPointToRay(Input.mousePosition);
			RaycastHit raycastHit = default(RaycastHit);
			if (Physics.Raycast(ray, out raycastHit, float.PositiveInfinity) && raycastHit.transform.gameObject.tag == "SaveCheckPoint" && this.ClickCount >= 2)
			{
				this.ActivateCheckPoint();
				gameplayGUIBtns.instance.vido_dimonds.enabled = true;
				gameplayGUIBtns.instance.Buydimond.enabled = true;
			}
		}
	}

	private void ActivateCheckPoint()
	{
		this.Notifi_Show_Time = 0f;
		// The one-time Level 5 tutorial ends here: the hand is hidden, the timer restarts and
		// "TutOnce" is stored so it does not repeat.
		if (Application.loadedLevelName == "Level_5" && PlayerPrefs.GetInt("TutOnce") == 0)
		{
			this.handTut.SetActive(false);
			Enemy.FallOff = false;
			CheckFlag.Level5Tut_enabled = false;
			BigTimer.m_startTimer = true;
			PlayerPrefs.SetInt("TutOnce", 1);
			gameplayGUIBtns.instance.acclo_enabled.enabled = true;
			this.TextInst.alpha = 1f;
		}
		// Costs 20; for example, 25 diamonds leave 5 after DeductDiamonds.
		if (coillisiontest.totalDiamondToSave >= 20)
		{
			gameplayGUIBtns.checkpoint_clicked = true;
			DiamondCount.ReduceCount();
			this.DeductDiamonds(20);
			coillisiontest.tempCount = 0;
			GameManager.UpdateDiamondList = true;
			PlayerPrefs.SetInt("diamonds", coillisiontest.diamondCount);
			this.Notificaton_Popup.SetBool("Enter", false);
			this.activated = true;
			// Persisted so that Start marks this checkpoint activated on the next load.
			PlayerPrefs.SetInt("checkpoint_act" + this.checkPoint_No, 1);
			BigTimer.StoreTimer();
			this.mCheckPointer.Play();
			this.morpher.SetActive(true);
			this.pointlight.SetActive(true);
			AndroidGoogleAnalytics.instance.SendEvent("Game Economy", "CheckPoint Save Button clicked", " CheckPoint saved LVL:" + Application.loadedLevel);
			this.isplayer = false;
			this.TextInst.alpha = 0f;
			// Maps checkpoints "1" to "4" onto 2 to 5; any other number leaves "checkpoint" as it
			// was.
			if (this.checkPoint_No == "1")
			{
				PlayerPrefs.SetInt("checkpoint", 2);
			}
			else if (this.checkPoint_No == "2")
			{
				PlayerPrefs.SetInt("checkpoint", 3);
			}
			else if (this.checkPoint_No == "3")
			{
				PlayerPrefs.SetInt("checkpoint", 4);
			}
			else if (this.checkPoint_No == "4")
			{
				PlayerPrefs.SetInt("checkpoint", 5);
			}
			// Blocks both activation paths in Update for this instance.
			this.onetime = true;
		}
		else
		{
			// Not enough diamonds: the earn panel slides in, the pause button and acclo_enabled
			// are disabled, and timeScale 0 freezes the game.
			CheckFlag.earnpanel_enabled = true;
			SpringPanel.Begin(CheckFlag.EarnDimnds, new Vector3(0f, 0f, 0f), 8f);
			gameplayGUIBtns.instance.pause_game.GetComponent<Collider>().enabled = false;
			gameplayGUIBtns.instance.acclo_enabled.enabled = false;
			BigTimer.m_startTimer = false;
			Time.timeScale = 0f;
		}
	}

	/// <summary>
	/// Lowers coillisiontest.totalDiamondToSave by the given amount, for example 20 turns 25 into
	/// 5.
	/// </summary>
	public void DeductDiamonds(int DiamondsToDeduct)
	{
		int num = PlayerPrefs.GetInt("Total_Diamond");
		num -= DiamondsToDeduct;
		coillisiontest.totalDiamondToSave -= DiamondsToDeduct;
	}

	private void OnTriggerEnter(Collider info)
	{
		if (info.GetComponent<Collider>().gameObject.tag == "PlayerHand")
		{
			DiamondCount.ShowDiamondCount();
			ChartboostDeathPit.trycache = true;
			this.isplayer = true;
			CheckFlag.inst = true;
			// The popup opens only for a checkpoint that is neither the last saved one nor already
			// activated, and only if no other checkpoint has opened it.
			if (this.checkPoint_No != (PlayerPrefs.GetInt("checkpoint") - 1).ToString() && !this.activated && !CheckFlag.checkNotfi_Onetim)
			{
				this.Notificaton_Popup.SetBool("Enter", true);
				if (Application.loadedLevelName == "Level_5")
				{
					this.TextInst.alpha = 1f;
				}
				CheckFlag.checkNotfi_Onetim = true;
			}
			// On level 5, before the tutorial has run, the first entry pauses the timer, shows the
			// hand hint and sets Enemy.FallOff.
			if (PlayerPrefs.GetInt("TutOnce") == 0 && gameplayGUIBtns.CurrLevelNo == 5 && !this.once && this.checkPoint_No != (PlayerPrefs.GetInt("checkpoint") - 1).ToString())
			{
				Enemy.FallOff = true;
				this.handTut.SetActive(true);
				this.once = true;
				BigTimer.m_startTimer = false;
				gameplayGUIBtns.instance.acclo_enabled.enabled = false;
				CheckFlag.Level5Tut_enabled = true;
			}
		}
	}

	/// <summary>
	/// The popup closes when any collider leaves the trigger; the remaining state resets only when
	/// PlayerHand leaves.
	/// </summary>
	private void OnTriggerExit(Collider info)
	{
		this.Notifi_Show_Time = 0f;
		this.Notificaton_Popup.SetBool("Enter", false);
		if (info.GetComponent<Collider>().gameObject.tag == "PlayerHand")
		{
			this.isplayer = false;
			CheckFlag.inst = false;
			DiamondCount.HideDiamondCount();
			CheckFlag.checkNotfi_Onetim = false;
			this.Notificaton_Popup.SetBool("Enter", false);
		}
	}
}
