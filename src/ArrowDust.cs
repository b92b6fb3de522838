using UnityEngine;

/// <summary>
/// Spawns a dust effect wherever this object enters a trigger tagged "DeadPin".
/// </summary>
public class ArrowDust : MonoBehaviour {
	
	public GameObject arrowDust;
	
	
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	void OnTriggerEnter(Collider info)
	{
		
		if((info.GetComponent<Collider>()).tag=="DeadPin")
		{
			
			Instantiate(arrowDust,transform.position, Quaternion.identity);
			
			
		}
		
		
	}
}
