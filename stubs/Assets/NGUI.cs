// Stand-in of NGUI's tweens (outside code, written from their callers in src/): an enabled tween
// moves its object's local position, scale or rotation from `from` to `to` over `duration` after
// `delay`. Style Once ends disabled and calls the AddOnFinished callbacks; PingPong goes back and
// forth until disabled; PlayForward / PlayReverse play from->to / to->from.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();
}

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }

    public Style style = Style.Once;
    public float duration = 1f;
    public float delay;

    readonly List<EventDelegate.Callback> onFinished = new List<EventDelegate.Callback>();
    float factor, direction = 1f;
    bool begun;
    double beginAt;

    public void AddOnFinished(EventDelegate.Callback callback) { onFinished.Add(callback); }

    public void PlayForward() { direction = 1f; enabled = true; }

    public void PlayReverse() { direction = -1f; enabled = true; }

    void Update()
    {
        if (!begun) { begun = true; beginAt = EngineHost.time + delay; }
        if (EngineHost.time < beginAt) return;
        factor += (duration > 0f ? Time.deltaTime / duration : 1f) * direction;
        if (style == Style.Loop && factor > 1f) factor -= 1f;
        else if (style == Style.PingPong && (factor > 1f || factor < 0f))
        {
            factor = factor > 1f ? 2f - factor : -factor;
            direction = -direction;
        }
        bool finished = style == Style.Once && (factor >= 1f || factor <= 0f);
        factor = System.Math.Clamp(factor, 0f, 1f);
        Sample(factor);
        if (!finished) return;
        enabled = false;
        foreach (EventDelegate.Callback callback in onFinished.ToArray()) callback();
    }

    protected abstract void Sample(float f);
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float f) { transform.localPosition = from + (to - from) * f; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;

    protected override void Sample(float f) { transform.localScale = from + (to - from) * f; }
}

public class TweenRotation : UITweener
{
    public Vector3 from, to;

    protected override void Sample(float f)
    {
        Vector3 e = from + (to - from) * f;
        transform.localRotation = Quaternion.Euler(e.x, e.y, e.z);
    }
}
