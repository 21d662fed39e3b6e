// Stands in for the third-party iTween tween library: ScaleTo really scales localScale over game time.
// Each tween is an iTween component on its target, updated each frame, removed when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInExpo, easeOutExpo, easeInOutExpo, easeInBack, easeOutBack, easeInOutBack, spring }

    Vector3 from, to;
    float time = 1f, delay, elapsed;
    EaseType ease = EaseType.easeOutExpo;
    bool running;

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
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
        const float s = 1.70158f, s2 = s * 1.525f;
        switch (e)
        {
            case EaseType.easeInQuad: return t * t;
            case EaseType.easeOutQuad: return t * (2 - t);
            case EaseType.easeInOutQuad: return t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t;
            case EaseType.easeInCubic: return t * t * t;
            case EaseType.easeOutCubic: return 1 + (t - 1) * (t - 1) * (t - 1);
            case EaseType.easeInOutCubic: return t < 0.5f ? 4 * t * t * t : 1 + 4 * (t - 1) * (t - 1) * (t - 1);
            case EaseType.easeInExpo: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1));
            case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
            case EaseType.easeInOutExpo:
                if (t <= 0 || t >= 1) return t;
                return t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, -20 * t + 10)) / 2;
            case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
            case EaseType.easeOutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
            case EaseType.easeInOutBack:
                t *= 2;
                if (t < 1) return t * t * ((s2 + 1) * t - s2) / 2;
                t -= 2;
                return (t * t * ((s2 + 1) * t + s2) + 2) / 2;
            case EaseType.spring:
                return (float)(Math.Sin(t * Math.PI * (0.2 + 2.5 * t * t * t)) * Math.Pow(1 - t, 2.2) + t) * (1 + 1.2f * (1 - t));
            default: return t;
        }
    }
}
