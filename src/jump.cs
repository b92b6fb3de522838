/*
 * Draws a small "hi" GUI button at the screen centre offset by Xincre and Yincre, then rotates the
 * arrow texture button around that point. Each OnGUI call in which the arrow button reports being
 * held raises rotAngle by one degree.
 */
using UnityEngine;

public class jump : MonoBehaviour {

    public Rect rect;
    Vector2 pivot;
    float rotAngle;
    Vector2 pivotPoint;
    public float Xincre;
    public float Yincre;
    public Texture2D ArrowTextur;

	void Start () 
    {
	
	}

    void UpdateSettings()
    {
        
    }

	void Update () 
    {
	}

    void OnGUI()
    {
        pivotPoint = new Vector2(Screen.width / 2 + Xincre, Screen.height / 2 + Yincre);
        GUI.Button(new Rect(pivotPoint.x, pivotPoint.y, 5, 5), "hi");
        GUIUtility.RotateAroundPivot(rotAngle, pivotPoint);
        if (GUI.RepeatButton(new Rect(Screen.width / 2 - 25, Screen.height / 2 - 25, 30, 120),ArrowTextur, GUIStyle.none))
        {
            rotAngle++;
        }
    }
}
