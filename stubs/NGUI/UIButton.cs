// Stand-in for NGUI: UIButton, a button's enabled state and its sprite for each state.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public string hoverSprite;
    public string pressedSprite;

    string mNormalSprite;
    bool mInit;

    /// <summary>As NGUI: a button with a collider is enabled while the collider is; without one it never is.</summary>
    public bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider col = GetComponent<Collider>();
            return col != null && col.enabled;
        }
        set
        {
            if (isEnabled == value) return;
            Collider col = GetComponent<Collider>();
            if (col != null) col.enabled = value;
            else enabled = value;
        }
    }

    /// <summary>The sprite shown at rest, by default the sprite that the object's UISprite shows; setting it shows it.</summary>
    public string normalSprite
    {
        get { Init(); return mNormalSprite; }
        set
        {
            Init();
            mNormalSprite = value;
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null) sprite.spriteName = value;
        }
    }

    void Init()
    {
        if (mInit) return;
        mInit = true;
        UISprite sprite = GetComponent<UISprite>();
        if (sprite != null) mNormalSprite = sprite.spriteName;
    }
}
