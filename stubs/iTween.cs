// Small working replacement for the iTween tween library: MoveTo, MoveAdd and RotateAdd over "time"
// seconds (linear, whatever "easetype" says), then "oncomplete" is sent to "oncompletetarget". Each
// running tween is a component on the moved object, so it advances with the frames and pauses while
// the object is inactive. Keys and string values are case-insensitive.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    enum Kind { Move, Rotate, Scale }

    Kind kind;
    bool[] axes;
    Vector3 from, to;
    Quaternion startRotation;
    Vector3 amount;
    float time, elapsed;
    string oncomplete;
    GameObject oncompletetarget;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>World targets; only the axes given change.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var p = target.transform.position;
        Begin(target, args, Kind.Move, p, new Vector3(Number(args, "x", p.x), Number(args, "y", p.y), Number(args, "z", p.z)));
    }

    public static void MoveAdd(GameObject target, Hashtable args)
    {
        var p = target.transform.position;
        Begin(target, args, Kind.Move, p, p + new Vector3(Number(args, "x", 0), Number(args, "y", 0), Number(args, "z", 0)));
    }

    /// <summary>"amount" in degrees about the object's own axes.</summary>
    public static void RotateAdd(GameObject target, Hashtable args)
    {
        var t = Begin(target, args, Kind.Rotate, Vector3.zero, Vector3.zero);
        t.startRotation = target.transform.localRotation;
        t.amount = (Vector3)args["amount"];
    }

    internal static void ScaleTo(GameObject target, Vector3 scale, float time) =>
        Begin(target, Hash("time", time), Kind.Scale, target.transform.localScale, scale);

    /// <summary>Ends the object's tweens without their oncomplete.</summary>
    public static void Stop(GameObject target)
    {
        foreach (var t in Of(target)) Host.Remove(t);
    }

    /// <summary>Nothing to prepare.</summary>
    public static void Init(GameObject target) { }

    static iTween Begin(GameObject target, Hashtable args, Kind kind, Vector3 from, Vector3 to)
    {
        foreach (var old in Of(target).Where(t => t.kind == kind)) Host.Remove(old);
        var t = target.AddComponent<iTween>();
        t.kind = kind;
        t.from = from;
        t.to = to;
        t.axes = new[] { args.ContainsKey("x"), args.ContainsKey("y"), args.ContainsKey("z") };
        t.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        t.oncomplete = args["oncomplete"] as string;
        t.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
        return t;
    }

    static System.Collections.Generic.List<iTween> Of(GameObject target) => target.components.OfType<iTween>().ToList();

    static float Number(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    void Update()
    {
        elapsed += Time.deltaTime;
        float k = time <= 0 ? 1 : Math.Min(1, elapsed / time);
        Apply(k);
        if (k < 1) return;
        Host.Remove(this);
        if (oncomplete != null) oncompletetarget.SendMessage(oncomplete);
    }

    void Apply(float k)
    {
        var tr = transform;
        switch (kind)
        {
            case Kind.Rotate:
                tr.localRotation = startRotation * Quaternion.Euler(amount * k);
                break;
            case Kind.Scale:
                tr.localScale = Vector3.Lerp(from, to, k);
                break;
            default:
                var now = tr.position;
                var at = Vector3.Lerp(from, to, k);
                tr.position = new Vector3(axes[0] ? at.x : now.x, axes[1] ? at.y : now.y, axes[2] ? at.z : now.z);
                break;
        }
    }
}

/// <summary>One tween set on a prefab: the star's grows its scale to `scale` over `time`.</summary>
public class iTweenEvent : MonoBehaviour
{
    public Vector3 scale = new Vector3(1.5f, 1.5f, 1);
    public float time = 0.5f;

    public void Play() => iTween.ScaleTo(gameObject, scale, time);
    public void Stop() => iTween.Stop(gameObject);
}
