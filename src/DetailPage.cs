/*
 * Shows a level number and three star icons on a detail panel, and lights each star whose
 * PlayerPrefs flag for that level is 1. Start fills the panel once from the gameplay level number.
 * Update, only on a menu instance, rebuilds the same keys from SubLevelButtons.load_level on every
 * frame that SubLevelButtons.Levlclk_detail is false, so the panel follows whichever level the
 * menu has selected. Both paths set the label, then walk the child transforms to set each star
 * sprite's alpha.
 */
using UnityEngine;

public class DetailPage : MonoBehaviour 
{
    public string star1;
    public string star2;
    public string star3;

    public UILabel LevelNo_DetailPg;

    public bool IsMenu;
    public int Clevel;
	// Use this for initialization
	void Start () 
    {
	    // The label is found by scene name, so an object called "Level_No" with a UILabel must
	    // exist before Start runs.
	    LevelNo_DetailPg = GameObject.Find("Level_No").GetComponent<UILabel>();
        Clevel = gameplayGUIBtns.CurrLevelNo;
        // The keys carry the level number as a suffix; for level 7 they are "star1_7", "star2_7"
        // and "star3_7".
        star1 = "star1_" + Clevel.ToString();
        star2 = "star2_" + Clevel.ToString();
        star3 = "star3_" + Clevel.ToString();
        // Menu instances keep this text; on a non-menu instance it is replaced just below with the
        // gameplay level number.
        LevelNo_DetailPg.text = "" + SubLevelButtons.load_level;
        if (!IsMenu)
        {
            LevelNo_DetailPg.text = gameplayGUIBtns.CurrLevelNo.ToString();
        }
        // GetComponentsInChildren includes this object itself and by default skips inactive
        // children, so a star under an inactive parent is not updated.
        Transform[] children = gameObject.transform.GetComponentsInChildren<Transform>();
        foreach (Transform child in children)
        {
            if (child.gameObject.name == "star1")
            {

                // GetInt returns 0 for a key that was never saved, so a star never earned stays
                // hidden; any stored value other than 1 also hides it.
                if (PlayerPrefs.GetInt(star1) != 1)
                {
                    child.gameObject.GetComponent<UISprite>().alpha = 0;
                }
                else
                {
                    child.gameObject.GetComponent<UISprite>().alpha = 1;
                }
            }
            if (child.gameObject.name == "star2")
            {

                if (PlayerPrefs.GetInt(star2) != 1)
                {
                    child.gameObject.GetComponent<UISprite>().alpha = 0;
                }
                else
                {
                    child.gameObject.GetComponent<UISprite>().alpha = 1;
                }
            }
            if (child.gameObject.name == "star3")
            {

                if (PlayerPrefs.GetInt(star3) != 1)
                {
                    child.gameObject.GetComponent<UISprite>().alpha = 0;
                }
                else
                {
                    child.gameObject.GetComponent<UISprite>().alpha = 1;
                }
            }  
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        // This runs every frame while the condition holds, repeating the key building and the
        // child search, so the stars track changes to load_level without any event.
        if (IsMenu && !SubLevelButtons.Levlclk_detail)
        {
            Clevel = SubLevelButtons.load_level;
            star1 = "star1_" + SubLevelButtons.load_level.ToString();
            star2 = "star2_" + SubLevelButtons.load_level.ToString();
            star3 = "star3_" + SubLevelButtons.load_level.ToString();
            LevelNo_DetailPg.text = "" + SubLevelButtons.load_level;
            if (!IsMenu)
            {
                LevelNo_DetailPg.text = Application.loadedLevel.ToString();
            }
            Transform[] children = gameObject.transform.GetComponentsInChildren<Transform>();
            foreach (Transform child in children)
            {
                if (child.gameObject.name == "star1")
                {

                    if (PlayerPrefs.GetInt(star1) != 1)
                    {
                        child.gameObject.GetComponent<UISprite>().alpha = 0;
                    }
                    else
                    {
                        child.gameObject.GetComponent<UISprite>().alpha = 1;
                    }
                }
                if (child.gameObject.name == "star2")
                {

                    if (PlayerPrefs.GetInt(star2) != 1)
                    {
                        child.gameObject.GetComponent<UISprite>().alpha = 0;
                    }
                    else
                    {
                        child.gameObject.GetComponent<UISprite>().alpha = 1;
                    }
                }
                if (child.gameObject.name == "star3")
                {

                    if (PlayerPrefs.GetInt(star3) != 1)
                    {
                        child.gameObject.GetComponent<UISprite>().alpha = 0;
                    }
                    else
                    {
                        child.gameObject.GetComponent<UISprite>().alpha = 1;
                    }
                }
            }
        }
	}
}
