// Replacement of the iTween tween library: a tween is a component on its target that moves one
// value (position, Euler angles or scale) from where it is to the target over "time" after
// "delay", eased by "easetype", sets the final value, then sends "oncomplete" (with
// "oncompleteparams") to "oncompletetarget" (by default the target).
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    enum Kind { Move, Rotate, Scale }
    Kind kind;
    Hashtable args;
    Vector3 from, to;
    float delay, duration, elapsed = -1;
    bool paused;

    public static Hashtable Hash(params object[] pairs)
    {
        var h = new Hashtable();
        // An odd trailing argument is silently dropped here; iTween instead logs an error and
        // returns null when Hash gets an odd number of arguments.
        for (int i = 0; i + 1 < pairs.Length; i += 2) h[pairs[i]] = pairs[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }

    static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        iTween t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = args;
        // Only delay, time, easetype, the position, rotation or scale value, x, y, z and the
        // oncomplete keys are read. Other iTween options, such as islocal, speed or looptype, are
        // ignored, so moves and turns always act in world space and play once, unlike iTween.
        t.delay = Number(args, "delay", 0);
        t.duration = Number(args, "time", 1);
    }
    static float Number(Hashtable args, string key, float def) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : def; }

    Vector3 Value
    {
        get { return kind == Kind.Move ? transform.position : kind == Kind.Rotate ? transform.eulerAngles : transform.localScale; }
        set
        {
            if (kind == Kind.Move) transform.position = value;
            else if (kind == Kind.Rotate) transform.eulerAngles = value;
            else transform.localScale = value;
        }
    }

    void Update()
    {
        if (paused) return;
        if (delay > 0) { delay -= Time.deltaTime; return; }
        if (elapsed < 0) {
            from = Value;
            string whole = kind == Kind.Move ? "position" : kind == Kind.Rotate ? "rotation" : "scale";
            to = args.ContainsKey(whole) ? (Vector3)args[whole] : from;
            to = new Vector3(Number(args, "x", to.x), Number(args, "y", to.y), Number(args, "z", to.z));
            if (kind == Kind.Rotate) to = new Vector3(Near(from.x, to.x), Near(from.y, to.y), Near(from.z, to.z));
            elapsed = 0;
        }
        elapsed += Time.deltaTime;
        if (elapsed < duration) {
            Value = Vector3.Lerp(from, to, Ease(args["easetype"] as string, elapsed / duration));
            return;
        }
        Value = to;
        DestroyImmediate(this);
        if (args.ContainsKey("oncomplete")) {
            GameObject receiver = args["oncompletetarget"] as GameObject ?? gameObject;
            receiver.SendMessage((string)args["oncomplete"], args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>The target angle on the shorter way round from the start.</summary>
    static float Near(float from, float to)
    {
        float d = ((to - from) % 360 + 540) % 360 - 180;
        return from + d;
    }

    static float Ease(string type, float t)
    {
        switch (type) {
        case "linear": return t;
        case "easeOutQuart": return 1 - (float)Math.Pow(1 - t, 4);
        case "easeOutBack": { float s = 1.70158f; t -= 1; return t * t * ((s + 1) * t + s) + 1; }
        default: return t == 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
        }
    }

    static iTween[] Running() { return FindObjectsOfType<iTween>(); }
    public static int Count() { return Running().Length; }
    public static void Pause() { foreach (iTween t in Running()) t.paused = true; }
    public static void Resume() { foreach (iTween t in Running()) t.paused = false; }
    public static void Stop() { foreach (iTween t in Running()) DestroyImmediate(t); }
    public static void Stop(GameObject target) { foreach (iTween t in target.GetComponents<iTween>()) DestroyImmediate(t); }
}
