// Stand-in for NGUI: TweenAlpha, which fades the widget or panel on its object to an alpha.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIRect mRect;
    float mOwnAlpha = 1f;

    /// <summary>The UIRect on the object, or as NGUI falls back, the first one below it.</summary>
    UIRect Target
    {
        get
        {
            if (mRect == null) mRect = GetComponent<UIRect>() ?? GetComponentInChildren<UIRect>();
            return mRect;
        }
    }

    /// <summary>The target's alpha (the tween's own value when the object has no widget or panel).</summary>
    public float value
    {
        get { UIRect rect = Target; return rect != null ? rect.alpha : mOwnAlpha; }
        set
        {
            mOwnAlpha = value;
            UIRect rect = Target;
            if (rect != null) rect.alpha = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = isFinished ? to : Mathf.Lerp(from, to, factor);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f) comp.FinishNow();
        return comp;
    }
}
