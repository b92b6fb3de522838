/*
 * Chooses which of three child bees is active from the current level number. It then mirrors that
 * bee's change flag into the parent Animator each frame.
 */
using UnityEngine;

public class BeeRot : MonoBehaviour {
	public Bee beee;
	public Animator beeAnim;
	// Use this for initialization
	void Start () {
		// Root motion is disabled on both the parent and this Animator, so the animation does not
		// move the transforms.
		transform.parent.gameObject.GetComponent<Animator>().applyRootMotion=false;
		gameObject.GetComponent<Animator>().applyRootMotion=false;
		beeAnim = gameObject.GetComponent<Animator>();

		// Levels 9–15, 16–30 and 31–45 enable children 0, 1 and 2. Other levels toggle nothing,
		// and beee keeps whatever it already held.
		if(gameplayGUIBtns.CurrLevelNo >= 9 && gameplayGUIBtns.CurrLevelNo <= 15)
		{
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(1).gameObject.SetActive(false);
			transform.GetChild(2).gameObject.SetActive(false);
			
			beee = transform.GetChild(0).gameObject.GetComponent<Bee>();

		}
		else if(gameplayGUIBtns.CurrLevelNo >= 16 && gameplayGUIBtns.CurrLevelNo <= 30)
				{
					transform.GetChild(0).gameObject.SetActive(false);
					transform.GetChild(1).gameObject.SetActive(true);
					transform.GetChild(2).gameObject.SetActive(false);
					
					beee = transform.GetChild(1).gameObject.GetComponent<Bee>();

				}
		else if(gameplayGUIBtns.CurrLevelNo >= 31 && gameplayGUIBtns.CurrLevelNo <= 45)
				{
					transform.GetChild(0).gameObject.SetActive(false);
					transform.GetChild(1).gameObject.SetActive(false);
					transform.GetChild(2).gameObject.SetActive(true);
					
					beee = transform.GetChild(2).gameObject.GetComponent<Bee>();
				}
		

	}
	
	// Update is called once per frame
	void Update () {
					// change false (heading toward the end marker) plays at speed 0.8 with
					// parameter 0. Otherwise the animation plays at 0.4 with parameter 1.
					if(!beee.change){
				


			beeAnim.speed = 0.8f;
			beeAnim.SetInteger("change",0);			
			
			
		}else{
			
		
			
			beeAnim.speed = 0.4f;
			beeAnim.SetInteger("change",1);
		}
	}
}
