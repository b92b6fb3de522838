using UnityEngine;

public class DiamondVfx : MonoBehaviour
{
    float lifeLeft;
	// Use this for initialization
	void Start ()
	{
	    // With 0.01 taken off per frame, 0.8 lasts about 80 frames before the effect removes
	    // itself, so its lifetime depends on frame rate.
	    lifeLeft = 0.8f;
	}
	
	// Update is called once per frame
	void Update () 
    {
        if(lifeLeft>0)
        {
            lifeLeft -= 0.01f;
        }
        else
        {
            Destroy(gameObject);
        }
	}
}
