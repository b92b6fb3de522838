/*
 * Spawns copies of arrowObject at this object's position and rotation on a repeating timer,
 * playing the arrow sound with each. Once timer passes startTime, resetTimer starts to run. Each
 * time resetTimer exceeds delay, an arrow is made and resetTimer goes back to 0.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {
    public float i = 1;
    public float startTime = 2;
	public float delay = 100;
	public GameObject arrowObject;
	public float timer, start, resetTimer;
	public int x;
	
	public AudioClip ArrowSound;

    public AudioSource ArrowAS;
    public float dbascam;
    public GameObject camPy;

    // Use this for initialization
    void Start () {
		camPy = GameObject.Find("Cam");
		ArrowSound=(AudioClip)Resources.Load("Arrows");
		
		ArrowAS=gameObject.GetComponent<AudioSource>();
		ArrowAS.rolloffMode=AudioRolloffMode.Linear;
		ArrowAS.maxDistance=150f;
		ArrowAS.clip=ArrowSound;
		start = startTime;

    }
	
	// Update is called once per frame
	void Update () {
		dbascam=Vector3.Distance(gameObject.transform.position, camPy.transform.position);
		timer += Time.deltaTime;

        // The sound is muted while the object named Cam is more than 30 units away, well inside
        // the 150-unit rolloff range.
        if (dbascam > 30)
            ArrowAS.GetComponent<AudioSource>().mute = true;
        else
			ArrowAS.GetComponent<AudioSource>().mute = false;

        // With the defaults, startTime 2 and delay 100, the first arrow comes about 102 seconds
        // after Start.
        if (timer > start) 
		{
			resetTimer += Time.deltaTime;
			if (resetTimer > delay)	
	        {
				Instantiate(arrowObject,transform.position, transform.rotation);
				resetTimer = 0;
				GetComponent<AudioSource>().PlayOneShot(ArrowSound);
			}
		}
	}
}
