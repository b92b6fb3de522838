/*
 * Sums the per-level star counts saved as "star1" to "star45" into one total for levels 1–15 and
 * another for levels 16–30, and uses them to unlock worlds 2 and 3 on the "ComicStoryNew" scene. A
 * world opens when its total reaches minstars less the stars granted for watching ads, or when a
 * purchase flag is set. Opening stores "openworld2"/"openworld3" and destroys that world's lock
 * image, buy button and score board. Until then, startocollect and startocollectw3 hold the stars
 * still missing. Update sums the stars again only while the static UpdateStarCount is raised, and
 * UpdateTotolStarCount clears it.
 */
using System;
using UnityEngine;

public class CollectStars : MonoBehaviour
{
	/// <summary>
	/// Index 0 is unused; indices 1–45 hold the stars for each level, so the array has 46 entries.
	/// </summary>
	private int[] stars;

	public static int totalstars;

	public static int totalstarsW2;

	public static int startocollect;

	public static int startocollectw3;

	public static int starrewardedforads;

	public static int minstars;

	public UILabel noti_text;

	public static int starForNoti_w2;

	public bool is15;

	public bool is30;

	public static bool for_notitext2;

	public static bool for_notitext3;

	public GameObject World2_Lockimg;

	public GameObject World3_Lockimg;

	public GameObject Buy_2wld;

	public GameObject Buy_3wld;

	public GameObject Wld2_ScorBord;

	public GameObject wld3_ScorBord;

	public static bool UpdateStarCount;

	public static bool UnlockW2;

	public static bool UnlockW3;

	public GameObject watchvideobtn2wrld;

	public GameObject watchvideobtn3wrld;

	public static CollectStars instance = null;

	private void Awake()
	{
		CollectStars.instance = this;
	}

	private void Start()
	{
		CollectStars.UpdateStarCount = true;
		CollectStars.UnlockW2 = false;
		CollectStars.UnlockW3 = false;
		if (Application.loadedLevelName == "ComicStoryNew")
		{
			this.watchvideobtn2wrld = GameObject.Find("Watchvido_4strs2wrld");
			this.watchvideobtn3wrld = GameObject.Find("Watchvido_4strs3wrld");
			this.watchvideobtn2wrld.SetActive(false);
			this.watchvideobtn3wrld.SetActive(false);
		}
		// Threshold for each world: with 3 ad-rewarded stars, world 2 needs 40.
		CollectStars.minstars = 43;
		this.Buy_2wld = GameObject.Find("Level2/Buy_btn");
		this.Buy_3wld = GameObject.Find("Level3/Buy_btn");
		this.World2_Lockimg = GameObject.Find("Lock_2");
		this.World3_Lockimg = GameObject.Find("Lock_3");
		this.Wld2_ScorBord = GameObject.Find("Level2/raan");
		this.wld3_ScorBord = GameObject.Find("Level3/raan");
		this.stars = new int[46];
		for (int i = 1; i <= 45; i++)
		{
			this.stars[i] = PlayerPrefs.GetInt(string.Format("{0}{1}", "star", i));
		}
		CollectStars.totalstars = this.addStar(15);
		// addStarW2(30) sums levels 1–30, so subtracting the first 15 leaves levels 16–30; for
		// example 55 − 30 gives 25.
		CollectStars.totalstarsW2 = this.addStarW2(30) - CollectStars.totalstars;
		PlayerPrefs.SetInt("totalStarsingame", CollectStars.totalstars);
	}

	private void Update()
	{
		if (CollectStars.UpdateStarCount)
		{
			this.UpdateTotolStarCount();
		}
		// Purchase flags are copied into the open flags each frame; the bundle key sets all four.
		if (PlayerPrefs.GetInt("payToUnlockW2") == 1)
		{
			PlayerPrefs.SetInt("openworld2", 1);
		}
		if (PlayerPrefs.GetInt("payToUnlockW3") == 1)
		{
			PlayerPrefs.SetInt("openworld3", 1);
		}
		if (PlayerPrefs.GetInt("payToUnlockW2W3") == 1)
		{
			PlayerPrefs.SetInt("openworld2", 1);
			PlayerPrefs.SetInt("openworld3", 1);
			PlayerPrefs.SetInt("payToUnlockW2", 1);
			PlayerPrefs.SetInt("payToUnlockW3", 1);
		}
		// Unlocking happens only on the "ComicStoryNew" scene, by stars, by purchase, or because
		// the world is already open.
		if ((CollectStars.totalstars >= CollectStars.minstars - PlayerPrefs.GetInt("starrewardedforads2wrld") || PlayerPrefs.GetInt("payToUnlockW2") == 1 || PlayerPrefs.GetInt("openworld2") == 1) && Application.loadedLevelName == "ComicStoryNew")
		{
			PlayerPrefs.SetInt("openworld2", 1);
			UnityEngine.Object.Destroy(this.World2_Lockimg.gameObject);
			UnityEngine.Object.Destroy(this.Buy_2wld.gameObject);
			UnityEngine.Object.Destroy(this.Wld2_ScorBord.gameObject);
		}
		else
		{
			// Stars still missing, for example 43 − 38 − 2 gives 3.
			CollectStars.startocollect = CollectStars.minstars - CollectStars.totalstars - PlayerPrefs.GetInt("starrewardedforads2wrld");
			if (!this.is15 && !this.is30)
			{
				CollectStars.for_notitext2 = true;
			}
		}
		if ((CollectStars.totalstarsW2 >= CollectStars.minstars - PlayerPrefs.GetInt("starrewardedforads3wrld") || PlayerPrefs.GetInt("payToUnlockW3") == 1 || PlayerPrefs.GetInt("openworld3") == 1) && Application.loadedLevelName == "ComicStoryNew")
		{
			PlayerPrefs.SetInt("openworld3", 1);
			UnityEngine.Object.Destroy(this.World3_Lockimg.gameObject);
			UnityEngine.Object.Destroy(this.Buy_3wld.gameObject);
			UnityEngine.Object.Destroy(this.wld3_ScorBord.gameObject);
		}
		else if (PlayerPrefs.GetInt("openworld2") != 1)
		{
			CollectStars.startocollectw3 = CollectStars.minstars - CollectStars.totalstarsW2 - PlayerPrefs.GetInt("starrewardedforads3wrld");
			CollectStars.for_notitext3 = true;
		}
		if (PlayerPrefs.GetInt("openworld2") == 0)
		{
			CollectStars.startocollect = CollectStars.minstars - CollectStars.totalstars - PlayerPrefs.GetInt("starrewardedforads2wrld");
			CollectStars.starForNoti_w2 = CollectStars.startocollect;
		}
		if (PlayerPrefs.GetInt("openworld3") == 0)
		{
			CollectStars.startocollectw3 = CollectStars.minstars - CollectStars.totalstarsW2 - PlayerPrefs.GetInt("starrewardedforads3wrld");
		}
		// The world 2 video button shows after 15 levels played; the world 3 button is considered
		// only when world 2 does not qualify, after 30 levels.
		if (PlayerPrefs.GetInt("openworld2") == 0 && PlayerPrefs.GetInt("totalLevelPlayed") >= 15 && Application.loadedLevelName == "ComicStoryNew")
		{
			this.watchvideobtn2wrld.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("openworld3") == 0 && PlayerPrefs.GetInt("totalLevelPlayed") >= 30 && Application.loadedLevelName == "ComicStoryNew")
		{
			this.watchvideobtn3wrld.SetActive(true);
		}
		if (PlayerPrefs.GetInt("openworld2") == 1 && Application.loadedLevelName == "ComicStoryNew")
		{
			this.watchvideobtn2wrld.SetActive(false);
		}
		if (PlayerPrefs.GetInt("openworld3") == 1 && Application.loadedLevelName == "ComicStoryNew")
		{
			this.watchvideobtn3wrld.SetActive(false);
		}
	}

	/// <summary>
	/// Reloads every star key, recomputes both totals and shortfalls, and raises UnlockW2/UnlockW3
	/// when a threshold is met. It never lowers them, and it clears UpdateStarCount so Update runs
	/// it only once per request.
	/// </summary>
	public void UpdateTotolStarCount()
	{
		for (int i = 1; i <= 45; i++)
		{
			this.stars[i] = PlayerPrefs.GetInt(string.Format("{0}{1}", "star", i));
			UnityEngine.Debug.Log("starlevel" + i + " :" + this.stars[i]);
		}
		CollectStars.totalstars = this.addStar(15);
		MonoBehaviour.print("TotalStars:" + CollectStars.totalstars);
		CollectStars.totalstarsW2 = this.addStarW2(30) - CollectStars.totalstars;
		UnityEngine.Debug.Log(string.Concat(new object[]
		{
			"TotalStarsW1: ",
			CollectStars.totalstars,
			" TotalstarsW2 : ",
			CollectStars.totalstarsW2
		}));
		if (CollectStars.totalstars >= CollectStars.minstars - PlayerPrefs.GetInt("starrewardedforads2wrld"))
		{
			CollectStars.UnlockW2 = true;
		}
		if (CollectStars.totalstarsW2 >= CollectStars.minstars - PlayerPrefs.GetInt("starrewardedforads3wrld"))
		{
			CollectStars.UnlockW3 = true;
		}
		CollectStars.startocollect = CollectStars.minstars - CollectStars.totalstars - PlayerPrefs.GetInt("starrewardedforads2wrld");
		CollectStars.startocollectw3 = CollectStars.minstars - CollectStars.totalstarsW2 - PlayerPrefs.GetInt("starrewardedforads3wrld");
		CollectStars.UpdateStarCount = false;
	}

	/// <summary>
	/// Reloads the star array without recomputing any totals.
	/// </summary>
	public void TestMethod()
	{
		for (int i = 1; i <= 45; i++)
		{
			this.stars[i] = PlayerPrefs.GetInt(string.Format("{0}{1}", "star", i));
		}
	}

	/// <summary>
	/// Recursive sum of stars[1..size]: addStar(3) gives stars[3] + stars[2] + stars[1] + 0. size
	/// must not exceed 45.
	/// </summary>
	public int addStar(int size)
	{
		MonoBehaviour.print("AddStarMethod:" + size);
		if (size < 1)
		{
			return 0;
		}
		int result = this.stars[size] + this.addStar(size - 1);
		MonoBehaviour.print("VAlue:" + result);
		return result;
	}

	/// <summary>
	/// Gives the same sum as addStar(size) but logs only from the inner calls.
	/// </summary>
	private int addStarW2(int size)
	{
		if (size < 1)
		{
			return 0;
		}
		return this.stars[size] + this.addStar(size - 1);
	}
}
