/*
 * Steps through six story pages shown as tiles under "StoryTiles". Start collects the pages and
 * their rest positions, then lays them out. Update advances PageCount on a timer, shows or hides
 * the navigation buttons for the current page, and each frame re-aims every page's spring and
 * alpha tween relative to PageCount. NextPage, PreviousPage and PlayBtn change that shared state
 * from button presses. PlayBtn or a timeout on the last page loads scene index 1.
 */
using UnityEngine;

public class ButtonEvents : MonoBehaviour {

	public GameObject StoryTileHolder;
	public GameObject NextButton,PreviousButton,SkipButtn;
	public GameObject PlayBttn;
	public GameObject[] Pages;
	public Vector3[] pagesPos;
	public int PageCount;
	/// <summary>
	/// Countdown used only while Start walks the tile children from last to first.
	/// </summary>
	public int count;
    public bool FadeIn,FadeOut;
	/// <summary>
	/// Seconds spent on the current page, reset on every page change.
	/// </summary>
	public float TimerStory;
	public bool startTimer;

	// Use this for initialization
	void Start () 
	{
		startTimer=true;
		PlayBttn=GameObject.Find("StoryControls/Play");
		SkipButtn=GameObject.Find("StoryControls/Anchor/Button");
		NextButton=GameObject.Find("StoryControls/Next");
		PreviousButton=GameObject.Find("StoryControls/Previous");
		StoryTileHolder=GameObject.Find("StoryTiles");

		NextButton.SetActive(true);
		PreviousButton.SetActive(false);
		PlayBttn.SetActive(false);
		SkipButtn.SetActive(true);

		// Pages are filled in reverse child order: i=0 takes child 5 and i=5 takes child 0.
		// StoryTiles needs at least six children.
		count=6;
		PageCount=0;
		Pages=new GameObject[6];
		pagesPos=new Vector3[6];
		for(int i=0;i<Pages.Length;i++)
		{
			Pages[i]=StoryTileHolder.transform.GetChild(count-1).transform.gameObject;
			pagesPos[i]=StoryTileHolder.transform.GetChild(count-1).transform.gameObject.transform.localPosition;

			count--;
		}
		// Opening layout: the current page (0) slides 1450 left of its stored x at full alpha,
		// later pages slide the same distance but fade to 0, and earlier pages stay at their
		// stored x.
		for(int i=0;i<Pages.Length;i++)
		{
			if(PageCount==i)
			{
				SpringPanel.Begin(Pages[i],new Vector3(pagesPos[i].x-1450,Pages[i].transform.localPosition.y,Pages[i].transform.localPosition.z),1f);
				TweenAlpha.Begin(Pages[i],1f,1f);
			}
			else if(PageCount<i && PageCount>=0)
			{
				SpringPanel.Begin(Pages[i],new Vector3(pagesPos[i].x-1450,Pages[i].transform.localPosition.y,Pages[i].transform.localPosition.z),1f);
				TweenAlpha.Begin(Pages[i],0.5f,0f);
			}
			else if(PageCount>i && PageCount<=5)
			{
				SpringPanel.Begin(Pages[i],new Vector3(pagesPos[i].x,Pages[i].transform.localPosition.y,Pages[i].transform.localPosition.z),1f);
				TweenAlpha.Begin(Pages[i],0.5f,0f);
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(startTimer)
		{
			TimerStory+=Time.deltaTime;
		}

		// Pages 0-4 advance after 8 seconds and restart the timer; on page 5 the scene loads once
		// the timer passes 10 seconds.
		if(PageCount!=5 && TimerStory>8)
		{
			PageCount++;
			TimerStory=0;
		}
		else if(PageCount==5  && TimerStory>10)
		{
			Application.LoadLevel(1);
		}
		// Previous is hidden only on the first page; Skip is re-shown on every later page except
		// the last, which hides it below.
		if(PageCount==0)
		{
			PreviousButton.SetActive(false);
		}
		else if(PageCount>0)
		{
			PreviousButton.SetActive(true);
			SkipButtn.SetActive(true);
		}

		if(PageCount==5)
		{
			PlayBttn.SetActive(true);
			NextButton.SetActive(false);
			SkipButtn.SetActive(false);
		}
		else if(PageCount<5)
		{
			PlayBttn.SetActive(false);
			NextButton.SetActive(true);
		}

		// Re-targeted every frame, so tweens follow PageCount changes. For PageCount 2, Pages[2]
		// heads to pagesPos[2].x-600 at alpha 1, Pages[3..5] to x-2000 faded out, and Pages[0..1]
		// back to their stored x faded out.
		for(int i=0;i<Pages.Length;i++)
		{
			if(PageCount==i)
			{
				SpringPanel.Begin(Pages[i],new Vector3(pagesPos[i].x-600,Pages[i].transform.localPosition.y,Pages[i].transform.localPosition.z),1f);
				TweenAlpha.Begin(Pages[i],1f,1f);
			}
			else if(PageCount<i && PageCount>=0)
			{
				SpringPanel.Begin(Pages[i],new Vector3(pagesPos[i].x-2000,Pages[i].transform.localPosition.y,Pages[i].transform.localPosition.z),1f);
				TweenAlpha.Begin(Pages[i],0.5f,0f);
			}
			else if(PageCount>i && PageCount<=5)
			{
				SpringPanel.Begin(Pages[i],new Vector3(pagesPos[i].x,Pages[i].transform.localPosition.y,Pages[i].transform.localPosition.z),1f);
				TweenAlpha.Begin(Pages[i],0.5f,0f);
			}
		}
	}
	/// <summary>
	/// Clamps at the last page (5) and restarts the auto-advance delay.
	/// </summary>
	public void NextPage()
	{
		TimerStory=0;
		if(PageCount>4)
		{
			PageCount=5;
		}
		else
		{
			PageCount=PageCount+1;
		}
	}
	/// <summary>
	/// Clamps at the first page (0) and restarts the auto-advance delay.
	/// </summary>
	public void PreviousPage()
	{
		TimerStory=0;
		if(PageCount<1)
		{
			PageCount=0;
		}
		else
		{
			PageCount=PageCount-1;
		}
	}
	/// <summary>
	/// Stops the page timer, then loads scene index 1 directly.
	/// </summary>
	public void PlayBtn()
	{
		startTimer=false;
		Application.LoadLevel(1);

	}
}
