// Stand-in for NGUI: SpringPanel, which springs its object's local position to a target.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public Vector3 target = Vector3.zero;
    public float strength = 10f;

    /// <summary>
    /// Each real-time millisecond closes 0.1% x strength of the remaining distance, so the motion
    /// does not depend on the frame rate; within 0.1 units (NGUI's snap) it lands on the target and stops.
    /// </summary>
    void Update()
    {
        float delta = Mathf.Min(Time.unscaledDeltaTime, 1f);
        int ms = Mathf.RoundToInt(delta * 1000f);
        float step = 1f - Mathf.Pow(1f - Mathf.Clamp01(0.001f * strength), ms);
        Vector3 after = Vector3.Lerp(transform.localPosition, target, step);
        if ((after - target).sqrMagnitude < 0.01f)
        {
            after = target;
            enabled = false;
        }
        transform.localPosition = after;
    }

    /// <summary>The object's spring (added when it has none), aimed at a new target.</summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        return sp;
    }
}
