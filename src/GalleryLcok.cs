/*
 * Unlocks a gallery button once the stored galary_count reaches this instance's checkcount (an
 * unsaved count reads 0), swapping every sprite state to SpriteBlr; clicks open url only when
 * unlocked.
 */
using UnityEngine;

public class GalleryLcok : MonoBehaviour {

	public int checkcount;
	public bool unlocked;
	public string url;
	UIButton button;
	UISprite ColorButon;
	public string SpriteBlr;
	// Use this for initialization
	void Start () {
		button = gameObject.GetComponent<UIButton>();
		ColorButon = gameObject.GetComponent<UISprite> ();
		if(PlayerPrefs.GetInt("galary_count") >= checkcount ){
			unlocked = true;
			ColorButon.spriteName = ""+SpriteBlr;
			button.normalSprite = ""+SpriteBlr;
			button.pressedSprite = ""+SpriteBlr;
			button.hoverSprite = ""+SpriteBlr;
		
		}else{
			unlocked =false;
		}
	}
	
	void OnClick(){
		if(unlocked){
			Application.OpenURL(url);
		}
	}
}
