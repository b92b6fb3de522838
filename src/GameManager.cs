using UnityEngine;

public class GameManager : MonoBehaviour
{
    public GameObject[] diamondss;
    public GameObject player;
    public static bool UpdateDiamondList;
    /// <summary>
    /// Static, so collected diamonds last across scene reloads; the index matches the
    /// FindGameObjectsWithTag order.
    /// </summary>
    public static int[] collected;
    public static int lastLoadedLevelNo;
    // Use this for initialization
    void Start()
    {
        UpdateDiamondList = false;
        player = GameObject.Find("pit of death animations");
        diamondss = GameObject.FindGameObjectsWithTag("diamond");
        // Reset when there is no list yet, the kept list is another level's (its length differs)
        // or "life" equals 2.
        if (collected == null || collected.Length != diamondss.Length || PlayerPrefs.GetInt("life") == 2)
        {
            collected = new int[diamondss.Length];
        }
        for (int i = 0; i < diamondss.Length; i++)
        {
            if (collected[i] == 1)
            {
                diamondss[i].SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (UpdateDiamondList)
        {
            UpdateDiamond();
        }
    }

    /// <summary>
    /// Any diamond that is inactive counts as collected, whatever made it inactive.
    /// </summary>
    public void UpdateDiamond()
    {
        for (int i = 0; i < diamondss.Length; i++)
        {
            if (!diamondss[i].activeInHierarchy)
            {
                collected[i] = 1;
            }
        }
        UpdateDiamondList = false;
    }

}
