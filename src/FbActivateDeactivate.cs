using UnityEngine;

public class FbActivateDeactivate : MonoBehaviour
{
    public GameObject VideoShareBut;
    
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
        // After the first reward flag is stored as 1, the video share button moves to a fixed spot
        // and this object hides itself.
        if (PlayerPrefs.GetInt("FirstTimFbReward") == 1)
        {
            VideoShareBut.transform.localPosition = new Vector3(-1.2f, -21.8f, 0);
            gameObject.SetActive(false);
        }
	}
}
