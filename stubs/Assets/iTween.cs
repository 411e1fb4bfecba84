// Stand-in of the iTween asset (outside code, written from its callers in src/): MoveTo, ScaleTo,
// RotateTo and FadeTo animate an object over "time" (or "duration", which the callers use the same
// way; 1 s by default) after "delay". Each running tween is a component on its object, as in the asset.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutSine }

    public enum LoopType { none, pingPong }

    string kind;
    Hashtable args;
    float length, delay;
    EaseType ease;
    bool pingPong, local, begun;
    double launched;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }

    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }

    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

    public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

    /// <summary>The tweens running or waiting on the object.</summary>
    public static int Count(GameObject target) { return Tweens(target).Count; }

    public static void Stop(GameObject target) { Stop(target, null); }

    public static void Stop(GameObject target, string type)
    {
        foreach (iTween tween in Tweens(target))
            if (type == null || tween.kind == type) tween.End();
    }

    static List<iTween> Tweens(GameObject target)
    {
        var list = new List<iTween>();
        foreach (Component c in target.components)
            if (c is iTween tween) list.Add(tween);
        return list;
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.length = Number(args, "time", Number(args, "duration", 1f));
        tween.delay = Number(args, "delay", 0f);
        // An omitted ease type gives linear motion in this stub, whereas iTween's default ease
        // type is easeOutExpo. Only linear and easeInOutSine exist here.
        tween.ease = (EaseType)(args["easetype"] ?? args["easeType"] ?? EaseType.linear);
        tween.pingPong = args["looptype"] is LoopType loop && loop == LoopType.pingPong;
        // Keys such as "oncomplete" and "speed" are never read here. So no completion method is
        // called and the time is never derived from a speed, unlike iTween.
        tween.local = args["islocal"] is bool b && b;
        tween.launched = EngineHost.time;
    }

    static float Number(Hashtable args, string key, float fallback)
    {
        return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
    }

    void Update()
    {
        double elapsed = EngineHost.time - launched - delay;
        if (elapsed < 0) return;
        if (!begun) Begin();
        float t = length <= 0 ? 1f : (float)(elapsed / length);
        if (t >= 1f && pingPong)
        {
            Vector3 swap = from; from = to; to = swap;
            launched += length;
            t -= 1f;
        }
        if (t > 1f) t = 1f;
        float eased = ease == EaseType.easeInOutSine ? (1f - (float)System.Math.Cos(System.Math.PI * t)) / 2f : t;
        Apply(Vector3.Lerp(from, to, eased));
        if (t >= 1f && !pingPong) End();
    }

    /// <summary>Takes the start values when the delay is over; a tween of the same kind that was
    /// already running on the object gives way to it.</summary>
    void Begin()
    {
        begun = true;
        foreach (iTween other in Tweens(gameObject))
            if (other != this && other.kind == kind && other.begun) other.End();
        from = Current();
        to = from;
        if (kind == "move")
        {
            if (args["position"] is Vector3 p) to = p;
            if (args.ContainsKey("x")) to.x = Number(args, "x", 0);
            if (args.ContainsKey("y")) to.y = Number(args, "y", 0);
        }
        else if (kind == "scale" && args["scale"] is Vector3 s) to = s;
        else if (kind == "rotate" && args.ContainsKey("z")) to.z = Number(args, "z", 0);
        else if (kind == "fade") to.x = Number(args, "alpha", 0);
    }

    Vector3 Current()
    {
        if (kind == "move") return local ? transform.localPosition : transform.position;
        if (kind == "scale") return transform.localScale;
        if (kind == "rotate") return transform.localRotation.eulerAngles;
        var image = GetComponent<Graphic>();
        var sprite = GetComponent<SpriteRenderer>();
        return new Vector3(image != null ? image.color.a : sprite != null ? sprite.color.a : 1f, 0, 0);
    }

    void Apply(Vector3 v)
    {
        if (kind == "move" && local) transform.localPosition = v;
        else if (kind == "move") transform.position = v;
        else if (kind == "scale") transform.localScale = v;
        else if (kind == "rotate") transform.localRotation = Quaternion.Euler(v.x, v.y, v.z);
        else Fade(gameObject, v.x);
    }

    /// <summary>Sets the alpha of the object's and its children's images and sprites.</summary>
    static void Fade(GameObject go, float alpha)
    {
        foreach (Component c in go.components)
        {
            if (c is Graphic g) g.color = new Color(g.color.r, g.color.g, g.color.b, alpha);
            if (c is SpriteRenderer r) r.color = new Color(r.color.r, r.color.g, r.color.b, alpha);
        }
        for (int i = 0; i < go.transform.childCount; i++) Fade(go.transform.GetChild(i).gameObject, alpha);
    }

    void End()
    {
        gameObject.components.Remove(this);
        destroyed = true;
    }
}
