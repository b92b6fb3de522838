using UnityEngine;

/// <summary>
/// Holds product IDs set in the editor. It has no runtime behaviour of its own.
/// </summary>
public class ProductInfo : MonoBehaviour {



	//Define your products ID's here in editor.
	public string[] ProductIds;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
