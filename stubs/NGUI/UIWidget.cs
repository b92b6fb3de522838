// Stand-in for NGUI: UIWidget, the base of labels, sprites and textures (color, alpha, depth, size).
using UnityEngine;

public class UIWidget : UIRect
{
    Color mColor = Color.white;

    public int depth;

    public Color color { get { return mColor; } set { mColor = value; } }

    /// <summary>The color's alpha; a value outside 0..1 is clamped.</summary>
    public override float alpha { get { return mColor.a; } set { mColor.a = Mathf.Clamp01(value); } }

    public int width { get; set; } = 100;
    public int height { get; set; } = 100;

    public void SetDimensions(int w, int h)
    {
        width = w;
        height = h;
    }
}
