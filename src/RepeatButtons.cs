using UnityEngine;

/// <summary>
/// One of the two hold buttons of the rope and ladder. While the climb button is held t1 is true,
/// while the slide button is held t2 is true, and each new press sets checkanim, which
/// PlayerController.Rope reads and clears.
/// </summary>
public class RepeatButtons : MonoBehaviour
{
	public static bool t1, t2, checkanim;

	// Set on the slide button; the climb button leaves it off.
	public bool slide;

	// NGUI sends OnPress when the button is pressed and when it is released.
	void OnPress (bool isPressed)
	{
		if (slide) {
			t2 = isPressed;
		} else {
			t1 = isPressed;
		}
		if (isPressed) {
			checkanim = true;
		}
	}

	// A button that goes away while held counts as released.
	void OnDisable ()
	{
		if (slide) {
			t2 = false;
		} else {
			t1 = false;
		}
	}
}
