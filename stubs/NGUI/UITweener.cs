// Stand-in for NGUI: UITweener, the base of the tweens, which runs one tween from its start to its end.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;

    float mFactor;

    /// <summary>Sets the tweened value for a factor from 0 to 1; at the end it sets the goal exactly.</summary>
    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>NGUI's tweens run on real time by default, so they move while Time.timeScale is 0.</summary>
    void Update()
    {
        mFactor = duration > 0f ? mFactor + Time.unscaledDeltaTime / duration : 1f;
        if (mFactor >= 1f)
        {
            mFactor = 1f;
            OnUpdate(1f, true);
            enabled = false;
        }
        else
        {
            OnUpdate(mFactor, false);
        }
    }

    /// <summary>The object's tween of this kind (added when it has none), restarted for the given duration.</summary>
    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.enabled = true;
        return comp;
    }

    /// <summary>A tween of no duration reaches its goal at once.</summary>
    protected void FinishNow()
    {
        mFactor = 1f;
        OnUpdate(1f, true);
        enabled = false;
    }
}
