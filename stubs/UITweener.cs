// Stand-in for the UITweener, TweenPosition and TweenScale components of the NGUI library: a
// small working replacement that animates while enabled. Like NGUI's default, it runs on real
// time, so a frozen time scale does not stop it.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public Style style = Style.Once;
    public float duration = 1f;
    float factor;

    protected abstract void Sample(float value);

    void Update()
    {
        factor += duration > 0f ? Time.unscaledDeltaTime / duration : 1f;
        if (style == Style.Once && factor >= 1f)
        {
            Sample(1f);
            enabled = false;
            return;
        }
        float cycle = factor % (style == Style.PingPong ? 2f : 1f);
        Sample(cycle > 1f ? 2f - cycle : cycle);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    protected override void Sample(float value) { transform.localPosition = Vector3.Lerp(from, to, value); }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;
    protected override void Sample(float value) { transform.localScale = Vector3.Lerp(from, to, value); }
}
