// Stand-in for NGUI: UIRect, the common base of widgets and panels, which carries their alpha.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>Opacity, kept within 0..1 as NGUI keeps it.</summary>
    public abstract float alpha { get; set; }
}
