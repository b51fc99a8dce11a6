// Stand-in for the iTween tweening library: a small working replacement for MoveTo, ScaleTo,
// RotateTo, Hash, Count and EaseType, written from the game's calls. Every tween is linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInBounce }

    string kind;
    Hashtable args;
    float elapsed;
    bool running, finished;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Add(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Add(target, "scale", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Add(target, "rotate", args); }

    /// <summary>How many tweens wait or run on the object.</summary>
    public static int Count(GameObject target)
    {
        return target.components.OfType<iTween>().Count(t => !t.finished);
    }

    static void Add(GameObject target, string kind, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    float Number(string key, float fallback) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback; }
    bool IsLocal { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

    Vector3 Current
    {
        get
        {
            if (kind == "scale") return transform.localScale;
            if (kind == "rotate") return transform.localRotation.eulerAngles;
            return IsLocal ? transform.localPosition : transform.position;
        }
        set
        {
            if (kind == "scale") transform.localScale = value;
            else if (kind == "rotate") transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
            else if (IsLocal) transform.localPosition = value;
            else transform.position = value;
        }
    }

    Vector3 Target()
    {
        if (args["position"] is Vector3 p) return p;
        if (args["scale"] is Vector3 s) return s;
        if (args.ContainsKey("scale")) { float f = Number("scale", 1f); return new Vector3(f, f, f); }
        return new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
    }

    void Update()
    {
        if (finished) return;
        elapsed += Time.deltaTime;
        float delay = Number("delay", 0f), time = Number("time", 1f);
        if (elapsed < delay) return;
        if (!running)
        {
            running = true;
            from = Current;
            to = Target();
        }
        // The easetype argument is ignored and the motion stays linear, while iTween eases, using
        // easeOutExpo when no easetype is given.
        float t = time <= 0f ? 1f : Math.Min(1f, (elapsed - delay) / time);
        Current = Vector3.Lerp(from, to, t);
        if (t >= 1f)
        {
            finished = true;
            Destroy(this);
        }
    }
}
