// Stands in for the third-party iTween tween library: ScaleTo really scales localScale over game time.
// Each tween is an iTween component on its target, updated each frame, removed when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// Only easeOutExpo exists in this stub, so any other ease name makes Enum.Parse throw, unlike
    /// iTween, which defines many ease types.
    /// </summary>
    public enum EaseType { easeOutExpo }

    Vector3 from, to;
    float time = 1f, delay, elapsed;
    EaseType ease = EaseType.easeOutExpo;
    bool running;

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        // This stub silently drops an odd trailing argument, unlike iTween, which logs an error
        // and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    /// <summary>Keys: "scale" (Vector3) or "x"/"y"/"z", "time" (1), "delay" (0), "easetype" (easeOutExpo).</summary>
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        foreach (iTween old in target.GetComponents<iTween>())
        {
            old.enabled = false;
            Destroy(old);
        }
        iTween t = target.AddComponent<iTween>();
        t.to = args.ContainsKey("scale") ? (Vector3)args["scale"] : target.transform.localScale;
        if (args.ContainsKey("x")) t.to.x = Convert.ToSingle(args["x"]);
        if (args.ContainsKey("y")) t.to.y = Convert.ToSingle(args["y"]);
        if (args.ContainsKey("z")) t.to.z = Convert.ToSingle(args["z"]);
        if (args.ContainsKey("time")) t.time = Convert.ToSingle(args["time"]);
        if (args.ContainsKey("delay")) t.delay = Convert.ToSingle(args["delay"]);
        if (args["easetype"] is EaseType e) t.ease = e;
        else if (args["easetype"] is string s) t.ease = (EaseType)Enum.Parse(typeof(EaseType), s, true);
    }

    void Update()
    {
        if (!running)
        {
            if ((delay -= Time.deltaTime) > 0) return;
            running = true;
            from = transform.localScale;
        }
        elapsed += Time.deltaTime;
        float p = time <= 0 ? 1 : Mathf.Clamp01(elapsed / time);
        transform.localScale = Vector3.LerpUnclamped(from, to, Ease(ease, p));
        if (p >= 1) Destroy(this);
    }

    static float Ease(EaseType e, float t)
    {
        switch (e)
        {
            case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
            default: return t;
        }
    }
}
