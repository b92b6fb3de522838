using UnityEngine;

/// <summary>
/// Host side: what an NGUI button's onClick list holds in the scene file, a script and the name
/// of its public method to call when the button is clicked. As NGUI's UIButton does, it calls
/// nothing while the object's UIButton is disabled (or its collider is off).
/// </summary>
public class ButtonOnClick : MonoBehaviour
{
    public Component target;
    public string method;
    public string argument;

    void OnClick()
    {
        UIButton button = GetComponent<UIButton>();
        if (button != null && !button.isEnabled) return;
        if (target == null) return;
        string error = Game.Invoke(target, method, argument);
        if (error != null) Debug.LogError(error);
    }
}
