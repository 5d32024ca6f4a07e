// Replacement for the iTween tweening library: Hash and ScaleTo with the easeOutBack curve, the
// tween running as a component in the engine stand-in's frame loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeOutBack }

    Vector3 from, to;
    float time, elapsed;
    bool running;

    /// <summary>Name/value pairs into a table.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    /// <summary>Tweens target's localScale to "scale" over "time" seconds; replaces a tween already running on it.</summary>
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.from = target.transform.localScale;
        tween.to = (Vector3)args["scale"];
        tween.time = (float)args["time"];
        tween.elapsed = 0f;
        tween.running = true;
    }

    void Update()
    {
        if (!running) return;
        elapsed += Time.deltaTime;
        var t = Math.Min(elapsed / time, 1f);
        transform.localScale = from + (to - from) * EaseOutBack(t);
        running = t < 1f;
    }

    /// <summary>Runs past 1 and comes back onto it at t = 1.</summary>
    static float EaseOutBack(float t)
    {
        const float overshoot = 1.70158f;
        t -= 1f;
        return t * t * ((overshoot + 1f) * t + overshoot) + 1f;
    }
}
