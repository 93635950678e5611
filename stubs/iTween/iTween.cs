// Stands in for iTween: a small working replacement, written from the game's calls. A tween is a
// component of the object it moves, scales or turns; it runs on the engine's frames and ends with
// its object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        spring,
        easeOutBack,
        easeOutElastic,
        easeOutSine
    }

    public enum LoopType
    {
        none,
        loop,
        pingPong
    }

    enum Kind
    {
        move,
        scale,
        rotate
    }

    readonly Hashtable args = new Hashtable();
    Kind kind;
    float delay;
    float elapsed;
    float duration;
    bool paused;
    bool running;
    bool ended;
    bool forward = true;
    Vector3 from;
    Vector3 to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Add(target, Kind.move, args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Add(target, Kind.scale, args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Add(target, Kind.rotate, args);
    }

    /// <summary>
    /// Freezes the object's tweens, delays included, until Resume.
    /// </summary>
    public static void Pause(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.paused = true;
    }

    public static void Resume(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.paused = false;
    }

    /// <summary>
    /// Ends the object's tweens without their oncomplete.
    /// </summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.End();
    }

    static void Add(GameObject target, Kind kind, Hashtable given)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        // Keys count in any letter case.
        foreach (DictionaryEntry entry in given)
            tween.args[((string)entry.Key).ToLowerInvariant()] = entry.Value;
        tween.delay = tween.Number("delay", 0);
    }

    void Update()
    {
        if (paused || ended)
            return;
        if (!running)
        {
            delay -= Time.deltaTime;
            if (delay > 0.0001f)
                return;
            Begin();
        }
        elapsed += Time.deltaTime;
        float done = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
        if (done < 1)
        {
            float eased = Ease(done);
            Apply(forward ? from + (to - from) * eased : to + (from - to) * eased);
            return;
        }
        // Every ease ends exactly on its target.
        Apply(forward ? to : from);
        LoopType loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        if (loop == LoopType.none)
        {
            End();
            string message = args["oncomplete"] as string;
            if (!string.IsNullOrEmpty(message))
                ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
            return;
        }
        elapsed = 0;
        if (loop == LoopType.pingPong)
            forward = !forward;
    }

    /// <summary>
    /// A tween starts once its delay has passed: it takes its start value then, and ends the other
    /// running tween of its kind on the object.
    /// </summary>
    void Begin()
    {
        running = true;
        foreach (iTween other in gameObject.GetComponents<iTween>())
            if (other != this && other.running && other.kind == kind)
                other.End();
        from = Current();
        to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
        to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
        if (args.ContainsKey("speed"))
        {
            Vector3 way = to - from;
            duration = (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z) / Number("speed", 1);
        }
        else
            duration = Number("time", 1);
    }

    void End()
    {
        ended = true;
        Destroy(this);
    }

    bool Local
    {
        get { return args.ContainsKey("islocal") && (bool)args["islocal"]; }
    }

    Vector3 Current()
    {
        if (kind == Kind.scale)
            return transform.localScale;
        if (kind == Kind.rotate)
            return Local ? transform.localEulerAngles : transform.eulerAngles;
        return Local ? transform.localPosition : transform.position;
    }

    void Apply(Vector3 value)
    {
        if (kind == Kind.scale)
            transform.localScale = value;
        else if (kind == Kind.rotate && Local)
            transform.localEulerAngles = value;
        else if (kind == Kind.rotate)
            transform.eulerAngles = value;
        else if (Local)
            transform.localPosition = value;
        else
            transform.position = value;
    }

    float Number(string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    /// <summary>
    /// How far along the way the tween stands when t of its time has passed; linear when no ease
    /// is given. spring, easeOutBack and easeOutElastic overshoot and settle.
    /// </summary>
    float Ease(float t)
    {
        EaseType ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
        switch (ease)
        {
            case EaseType.spring:
                return 1 - (float)(Math.Cos(t * Math.PI * 2.5) * Math.Exp(-6 * t));
            case EaseType.easeOutBack:
                return 1 + 2.70158f * (t - 1) * (t - 1) * (t - 1) + 1.70158f * (t - 1) * (t - 1);
            case EaseType.easeOutElastic:
                return (float)(Math.Pow(2, -10 * t) * Math.Sin((10 * t - 0.75) * 2 * Math.PI / 3) + 1);
            case EaseType.easeOutSine:
                return (float)Math.Sin(t * Math.PI / 2);
            default:
                return t;
        }
    }
}
