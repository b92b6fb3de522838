// Stand-in for NGUI: UIToggle, an on/off checkbox.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
}
