// Stand-in for the LeanTween tweening plug-in: tweens advance with the engine's frame loop (a hidden "~LeanTween" object
// updates them every frame), set their values (position, scale, rotation, colour, alpha, plain values) with the easing
// asked, and call setOnStart/setOnUpdate/setOnComplete and delayedCall callbacks.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
    notUsed, linear, easeOutQuad, easeInQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInQuart, easeOutQuart,
    easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint, easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo,
    easeInOutExpo, easeInCirc, easeOutCirc, easeInOutCirc, easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack,
    easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic, easeSpring, easeShake, punch, once, clamp, pingPong, animationCurve
}

/// <summary>One tween: what it changes, its timing, easing, loop and callbacks.</summary>
public class LTDescr
{
    internal enum Kind { Value, Move, MoveLocal, MoveX, MoveY, MoveZ, MoveLocalX, MoveLocalY, MoveLocalZ, MovePath, Scale, ScaleX, ScaleY, Rotate, RotateLocal, RotateX, RotateY, RotateZ, Color, CanvasColor, AlphaCanvas, Alpha, CallbackOnly, RectMoveX, RectMoveY, RectMove, RectSize }

    static int s_counter;

    internal Kind kind;
    internal GameObject target;
    internal RectTransform rect;
    internal CanvasGroup canvasGroup;
    internal bool hasTarget;
    internal Vector3 from, to, diff;
    internal Color fromColor, toColor;
    internal Vector3[] path;
    internal bool fromSet;
    internal float time, delay, passed;
    internal bool started, useUnscaled;
    internal LeanTweenType easeType = LeanTweenType.linear;
    internal AnimationCurve curve;
    internal LeanTweenType loopType = LeanTweenType.once;
    internal int loopCount;
    internal bool forward = true;
    internal bool isColor;
    internal Action onStart, onComplete;
    internal Action<object> onCompleteObject;
    internal object onCompleteParam;
    internal Action<float> onUpdateFloat;
    internal Action<float, object> onUpdateFloatObject;
    internal object onUpdateParam;
    internal Action<Color> onUpdateColor;
    internal Action<Vector2> onUpdateVector2;
    internal Action<Vector3> onUpdateVector3;
    internal bool destroyOnComplete;

    public int id { get; private set; }
    public int uniqueId { get { return id; } }
    public bool toggle { get; set; } = true;
    public float ratioPassed { get { return time <= 0f ? 1f : Mathf.Clamp01(passed / time); } }

    internal LTDescr() { id = ++s_counter; }

    public LTDescr setEase(LeanTweenType easeType) { this.easeType = easeType; curve = null; return this; }
    public LTDescr setEase(AnimationCurve easeCurve) { curve = easeCurve; easeType = LeanTweenType.animationCurve; return this; }
    public LTDescr setDelay(float delay) { this.delay = delay; return this; }
    public LTDescr setTime(float time) { this.time = time; return this; }
    public LTDescr setFrom(float from) { this.from = new Vector3(from, 0f, 0f); fromSet = true; Refresh(); return this; }
    public LTDescr setFrom(Vector3 from) { this.from = from; fromSet = true; Refresh(); return this; }
    public LTDescr setTo(Vector3 to) { this.to = to; Refresh(); return this; }
    public LTDescr setIgnoreTimeScale(bool useUnScaledTime) { useUnscaled = useUnScaledTime; return this; }
    public LTDescr setUseEstimatedTime(bool useEstimatedTime) { useUnscaled = useEstimatedTime; return this; }
    public LTDescr setLoopOnce() { loopType = LeanTweenType.once; return this; }
    public LTDescr setLoopClamp() { loopType = LeanTweenType.clamp; if (loopCount == 0) loopCount = -1; return this; }
    public LTDescr setLoopClamp(int loops) { loopType = LeanTweenType.clamp; loopCount = loops; return this; }
    public LTDescr setLoopPingPong() { loopType = LeanTweenType.pingPong; if (loopCount == 0) loopCount = -1; return this; }
    public LTDescr setLoopPingPong(int loops) { loopType = LeanTweenType.pingPong; loopCount = loops == -1 ? -1 : loops * 2; return this; }
    public LTDescr setLoopType(LeanTweenType loopType) { this.loopType = loopType; return this; }
    public LTDescr setLoopCount(int loopCount) { this.loopCount = loopCount; if (loopType == LeanTweenType.once) loopType = LeanTweenType.clamp; return this; }
    public LTDescr setRepeat(int repeat) { return setLoopCount(repeat); }
    public LTDescr setOnStart(Action onStart) { this.onStart = onStart; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
    public LTDescr setOnComplete(Action<object> onComplete) { onCompleteObject = onComplete; return this; }
    public LTDescr setOnComplete(Action<object> onComplete, object onCompleteParam) { onCompleteObject = onComplete; this.onCompleteParam = onCompleteParam; return this; }
    public LTDescr setOnCompleteParam(object onCompleteParam) { this.onCompleteParam = onCompleteParam; return this; }
    public LTDescr setOnUpdate(Action<float> onUpdate) { onUpdateFloat = onUpdate; return this; }
    public LTDescr setOnUpdate(Action<float, object> onUpdate, object onUpdateParam = null) { onUpdateFloatObject = onUpdate; this.onUpdateParam = onUpdateParam; return this; }
    public LTDescr setOnUpdate(Action<Color> onUpdate) { onUpdateColor = onUpdate; return this; }
    public LTDescr setOnUpdate(Action<Vector2> onUpdate) { onUpdateVector2 = onUpdate; return this; }
    public LTDescr setOnUpdate(Action<Vector3> onUpdate) { onUpdateVector3 = onUpdate; return this; }
    public LTDescr setOnUpdateColor(Action<Color> onUpdate) { onUpdateColor = onUpdate; return this; }
    public LTDescr setOnUpdateVector3(Action<Vector3> onUpdate) { onUpdateVector3 = onUpdate; return this; }
    public LTDescr setDestroyOnComplete(bool doesDestroy) { destroyOnComplete = doesDestroy; return this; }
    public LTDescr pause() { toggle = false; return this; }
    public LTDescr resume() { toggle = true; return this; }

    void Refresh() { diff = to - from; }

    Transform T { get { return target.transform; } }

    /// <summary>Reads the starting value when the tween starts (after its delay), as LeanTween does.</summary>
    internal void Init()
    {
        if (fromSet) { Refresh(); return; }
        switch (kind)
        {
            case Kind.Move: from = T.position; break;
            case Kind.MoveLocal: from = T.localPosition; break;
            case Kind.MoveX: from = new Vector3(T.position.x, 0f, 0f); break;
            case Kind.MoveY: from = new Vector3(T.position.y, 0f, 0f); break;
            case Kind.MoveZ: from = new Vector3(T.position.z, 0f, 0f); break;
            case Kind.MoveLocalX: from = new Vector3(T.localPosition.x, 0f, 0f); break;
            case Kind.MoveLocalY: from = new Vector3(T.localPosition.y, 0f, 0f); break;
            case Kind.MoveLocalZ: from = new Vector3(T.localPosition.z, 0f, 0f); break;
            case Kind.Scale: from = T.localScale; break;
            case Kind.ScaleX: from = new Vector3(T.localScale.x, 0f, 0f); break;
            case Kind.ScaleY: from = new Vector3(T.localScale.y, 0f, 0f); break;
            case Kind.Rotate: from = T.eulerAngles; to = new Vector3(Closest(from.x, to.x), Closest(from.y, to.y), Closest(from.z, to.z)); break;
            case Kind.RotateLocal: from = T.localEulerAngles; to = new Vector3(Closest(from.x, to.x), Closest(from.y, to.y), Closest(from.z, to.z)); break;
            case Kind.RotateX: from = new Vector3(T.localEulerAngles.x, 0f, 0f); to.x = Closest(from.x, to.x); break;
            case Kind.RotateY: from = new Vector3(T.localEulerAngles.y, 0f, 0f); to.x = Closest(from.x, to.x); break;
            case Kind.RotateZ: from = new Vector3(T.localEulerAngles.z, 0f, 0f); to.x = Closest(from.x, to.x); break;
            case Kind.RectMoveX: from = new Vector3(rect.anchoredPosition.x, 0f, 0f); break;
            case Kind.RectMoveY: from = new Vector3(rect.anchoredPosition.y, 0f, 0f); break;
            case Kind.RectMove: from = rect.anchoredPosition3D; break;
            case Kind.RectSize: from = rect.sizeDelta; break;
            case Kind.AlphaCanvas: from = new Vector3(canvasGroup.alpha, 0f, 0f); break;
            case Kind.Alpha: from = new Vector3(CurrentColor().a, 0f, 0f); break;
            case Kind.Color: case Kind.CanvasColor: fromColor = CurrentColor(); break;
        }
        Refresh();
    }

    static float Closest(float from, float to)
    {
        float d = Mathf.DeltaAngle(from, to);
        return from + d;
    }

    Color CurrentColor()
    {
        var g = target.GetComponent<UnityEngine.UI.Graphic>();
        if (g != null) return g.color;
        var sr = target.GetComponent<SpriteRenderer>();
        if (sr != null) return sr.color;
        var r = target.GetComponent<Renderer>();
        return r != null && r.sharedMaterial != null ? r.sharedMaterial.color : Color.white;
    }

    void SetColor(Color c)
    {
        var g = target.GetComponent<UnityEngine.UI.Graphic>();
        if (g != null) { g.color = c; return; }
        var sr = target.GetComponent<SpriteRenderer>();
        if (sr != null) { sr.color = c; return; }
        var r = target.GetComponent<Renderer>();
        if (r != null) r.material.color = c;
    }

    internal float Eased(float ratio)
    {
        if (curve != null) return curve.Evaluate(ratio);
        return LeanTween.Ease(easeType, ratio);
    }

    /// <summary>Applies the tween at `ratio` (0..1 through its time) and calls onUpdate.</summary>
    internal void Apply(float ratio)
    {
        float e = Eased(ratio);
        Vector3 v = from + diff * e;
        float f = v.x;
        switch (kind)
        {
            case Kind.Move: T.position = v; break;
            case Kind.MoveLocal: T.localPosition = v; break;
            case Kind.MoveX: { var p = T.position; p.x = f; T.position = p; break; }
            case Kind.MoveY: { var p = T.position; p.y = f; T.position = p; break; }
            case Kind.MoveZ: { var p = T.position; p.z = f; T.position = p; break; }
            case Kind.MoveLocalX: { var p = T.localPosition; p.x = f; T.localPosition = p; break; }
            case Kind.MoveLocalY: { var p = T.localPosition; p.y = f; T.localPosition = p; break; }
            case Kind.MoveLocalZ: { var p = T.localPosition; p.z = f; T.localPosition = p; break; }
            case Kind.MovePath: T.position = LeanTween.BezierPath(path, e); break;
            case Kind.Scale: T.localScale = v; break;
            case Kind.ScaleX: { var s = T.localScale; s.x = f; T.localScale = s; break; }
            case Kind.ScaleY: { var s = T.localScale; s.y = f; T.localScale = s; break; }
            case Kind.Rotate: T.eulerAngles = v; break;
            case Kind.RotateLocal: T.localEulerAngles = v; break;
            case Kind.RotateX: { var a = T.localEulerAngles; a.x = f; T.localEulerAngles = a; break; }
            case Kind.RotateY: { var a = T.localEulerAngles; a.y = f; T.localEulerAngles = a; break; }
            case Kind.RotateZ: { var a = T.localEulerAngles; a.z = f; T.localEulerAngles = a; break; }
            case Kind.RectMoveX: { var p = rect.anchoredPosition; p.x = f; rect.anchoredPosition = p; break; }
            case Kind.RectMoveY: { var p = rect.anchoredPosition; p.y = f; rect.anchoredPosition = p; break; }
            case Kind.RectMove: rect.anchoredPosition3D = v; break;
            case Kind.RectSize: rect.sizeDelta = v; break;
            case Kind.AlphaCanvas: canvasGroup.alpha = f; break;
            case Kind.Alpha: { var c = CurrentColor(); c.a = f; SetColor(c); break; }
            case Kind.Color: case Kind.CanvasColor: SetColor(Color.LerpUnclamped(fromColor, toColor, e)); break;
        }
        if (isColor)
        {
            var c = Color.LerpUnclamped(fromColor, toColor, e);
            if (onUpdateColor != null) onUpdateColor(c);
        }
        else if (onUpdateColor != null && (kind == Kind.Color || kind == Kind.CanvasColor)) onUpdateColor(Color.LerpUnclamped(fromColor, toColor, e));
        if (onUpdateFloat != null) onUpdateFloat(isColor || IsVectorKind ? e : f);
        if (onUpdateFloatObject != null) onUpdateFloatObject(f, onUpdateParam);
        if (onUpdateVector2 != null) onUpdateVector2(new Vector2(v.x, v.y));
        if (onUpdateVector3 != null) onUpdateVector3(v);
    }

    bool IsVectorKind
    {
        get
        {
            return kind == Kind.Move || kind == Kind.MoveLocal || kind == Kind.MovePath || kind == Kind.Scale || kind == Kind.Rotate
                || kind == Kind.RotateLocal || kind == Kind.RectMove || kind == Kind.RectSize || kind == Kind.Color || kind == Kind.CanvasColor;
        }
    }

    internal void Complete()
    {
        if (onComplete != null) onComplete();
        if (onCompleteObject != null) onCompleteObject(onCompleteParam);
        if (destroyOnComplete && target != null) UnityEngine.Object.Destroy(target);
    }
}

/// <summary>A Catmull-Rom spline through points; the first and last points are control points only.</summary>
public class LTSpline
{
    public Vector3[] pts;
    public int numSections;
    public bool orientToPath;

    public LTSpline(params Vector3[] pts)
    {
        this.pts = (Vector3[])pts.Clone();
        numSections = Math.Max(1, pts.Length - 3);
    }

    /// <summary>The point at ratio 0..1 along the curve (sections of equal share).</summary>
    public Vector3 point(float ratio)
    {
        if (pts.Length < 4) return pts.Length == 0 ? Vector3.zero : pts[pts.Length - 1];
        float t = Mathf.Clamp01(ratio);
        // Each section here gets an equal share of the ratio, whatever its length, so speed
        // changes from one section to the next. Real LeanTween's LTSpline by default spreads the
        // ratio by arc length, which keeps the speed even.
        int i = Mathf.Min(Mathf.FloorToInt(t * numSections), numSections - 1);
        float u = t * numSections - i;
        Vector3 a = pts[i], b = pts[i + 1], c = pts[i + 2], d = pts[i + 3];
        return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u) + (2f * a - 5f * b + 4f * c - d) * (u * u) + (-a + c) * u + 2f * b);
    }

    public Vector3 interp(float ratio) { return point(ratio); }

    public void place(Transform transform, float ratio) { transform.position = point(ratio); }
}

public class LeanTween : MonoBehaviour
{
    static readonly List<LTDescr> s_tweens = new List<LTDescr>();
    static GameObject s_host;

    public static int tweensRunning { get { return s_tweens.Count; } }

    public static void init() { init(400); }

    /// <summary>
    /// The maxSimultaneousTweens argument is ignored in this stub: tweens are kept in a list that
    /// grows as needed. Real LeanTween uses this number to set aside a fixed pool of tweens and
    /// reports an error when more tweens are asked for.
    /// </summary>
    public static void init(int maxSimultaneousTweens)
    {
        if (s_host != null) return;
        s_host = new GameObject("~LeanTween");
        s_host.AddComponent<LeanTween>();
        DontDestroyOnLoad(s_host);
        s_host.hideFlags = HideFlags.HideAndDontSave;
    }

    public static void reset() { s_tweens.Clear(); }

    static LTDescr Add(LTDescr d, GameObject target, float time)
    {
        init();
        d.target = target;
        d.hasTarget = target != null;
        d.time = time;
        s_tweens.Add(d);
        return d;
    }

    void Update() { Tick(); }

    static void Tick()
    {
        foreach (var d in s_tweens.ToArray())
        {
            if (!s_tweens.Contains(d) || !d.toggle) continue;
            if (d.hasTarget && d.target == null) { s_tweens.Remove(d); continue; }
            float dt = d.useUnscaled ? Time.unscaledDeltaTime : Time.deltaTime;
            if (d.delay > 0f)
            {
                d.delay -= dt;
                if (d.delay > 0f) continue;
                dt = -d.delay;
                d.delay = 0f;
            }
            if (!d.started)
            {
                d.started = true;
                d.Init();
                if (d.onStart != null) Run(d, d.onStart);
            }
            d.passed += dt;
            bool done = d.time <= 0f || d.passed >= d.time;
            float ratio = d.time <= 0f ? 1f : Mathf.Clamp01(d.passed / d.time);
            if (!d.forward) ratio = 1f - ratio;
            try { d.Apply(ratio); }
            catch (Exception e) { Debug.LogException(e); s_tweens.Remove(d); continue; }
            if (!done) continue;
            if (d.loopType == LeanTweenType.once || d.loopCount > 0 && --d.loopCount == 0)
            {
                s_tweens.Remove(d);
                Run(d, d.Complete);
                continue;
            }
            d.passed = 0f;
            if (d.loopType == LeanTweenType.pingPong) d.forward = !d.forward;
        }
    }

    static void Run(LTDescr d, Action a)
    {
        try { a(); }
        catch (Exception e) { Debug.LogException(e); }
    }

    // ---- easing ----
    internal static float Ease(LeanTweenType type, float t)
    {
        const float s = 1.70158f;
        switch (type)
        {
            case LeanTweenType.easeInQuad: return t * t;
            case LeanTweenType.easeOutQuad: return -t * (t - 2f);
            case LeanTweenType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
            case LeanTweenType.easeInCubic: return t * t * t;
            case LeanTweenType.easeOutCubic: { float u = t - 1f; return u * u * u + 1f; }
            case LeanTweenType.easeInOutCubic: return t < 0.5f ? 4f * t * t * t : (t - 1f) * (2f * t - 2f) * (2f * t - 2f) + 1f;
            case LeanTweenType.easeInQuart: return t * t * t * t;
            case LeanTweenType.easeOutQuart: { float u = t - 1f; return 1f - u * u * u * u; }
            case LeanTweenType.easeInOutQuart: { if (t < 0.5f) return 8f * t * t * t * t; float u = t - 1f; return 1f - 8f * u * u * u * u; }
            case LeanTweenType.easeInQuint: return t * t * t * t * t;
            case LeanTweenType.easeOutQuint: { float u = t - 1f; return 1f + u * u * u * u * u; }
            case LeanTweenType.easeInOutQuint: { if (t < 0.5f) return 16f * t * t * t * t * t; float u = t - 1f; return 1f + 16f * u * u * u * u * u; }
            case LeanTweenType.easeInSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
            case LeanTweenType.easeOutSine: return Mathf.Sin(t * Mathf.PI / 2f);
            case LeanTweenType.easeInOutSine: return -0.5f * (Mathf.Cos(Mathf.PI * t) - 1f);
            case LeanTweenType.easeInExpo: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
            case LeanTweenType.easeOutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
            case LeanTweenType.easeInOutExpo:
                if (t <= 0f) return 0f;
                if (t >= 1f) return 1f;
                return t < 0.5f ? 0.5f * Mathf.Pow(2f, 20f * t - 10f) : 1f - 0.5f * Mathf.Pow(2f, -20f * t + 10f);
            case LeanTweenType.easeInCirc: return 1f - Mathf.Sqrt(1f - t * t);
            case LeanTweenType.easeOutCirc: { float u = t - 1f; return Mathf.Sqrt(1f - u * u); }
            case LeanTweenType.easeInOutCirc:
                return t < 0.5f ? 0.5f * (1f - Mathf.Sqrt(1f - 4f * t * t)) : 0.5f * (Mathf.Sqrt(1f - (2f * t - 2f) * (2f * t - 2f)) + 1f);
            case LeanTweenType.easeOutBounce: return Bounce(t);
            case LeanTweenType.easeInBounce: return 1f - Bounce(1f - t);
            case LeanTweenType.easeInOutBounce: return t < 0.5f ? 0.5f * (1f - Bounce(1f - 2f * t)) : 0.5f * Bounce(2f * t - 1f) + 0.5f;
            case LeanTweenType.easeInBack: return t * t * ((s + 1f) * t - s);
            case LeanTweenType.easeOutBack: { float u = t - 1f; return u * u * ((s + 1f) * u + s) + 1f; }
            case LeanTweenType.easeInOutBack:
            {
                float s2 = s * 1.525f;
                if (t < 0.5f) { float u = 2f * t; return 0.5f * (u * u * ((s2 + 1f) * u - s2)); }
                float w = 2f * t - 2f;
                return 0.5f * (w * w * ((s2 + 1f) * w + s2) + 2f);
            }
            case LeanTweenType.easeInElastic:
                if (t <= 0f || t >= 1f) return t;
                return -Mathf.Pow(2f, 10f * (t - 1f)) * Mathf.Sin((t - 1.075f) * (2f * Mathf.PI) / 0.3f);
            case LeanTweenType.easeOutElastic:
                if (t <= 0f || t >= 1f) return t;
                return Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - 0.075f) * (2f * Mathf.PI) / 0.3f) + 1f;
            case LeanTweenType.easeInOutElastic:
                if (t <= 0f || t >= 1f) return t;
                return t < 0.5f
                    ? -0.5f * Mathf.Pow(2f, 20f * t - 10f) * Mathf.Sin((20f * t - 11.125f) * (2f * Mathf.PI) / 4.5f)
                    : Mathf.Pow(2f, -20f * t + 10f) * Mathf.Sin((20f * t - 11.125f) * (2f * Mathf.PI) / 4.5f) * 0.5f + 1f;
            case LeanTweenType.easeSpring:
            {
                float v = (Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * Mathf.Pow(1f - t, 2.2f) + t) * (1f + 1.2f * (1f - t));
                return v;
            }
            case LeanTweenType.punch: case LeanTweenType.easeShake: return t >= 1f ? 0f : Mathf.Sin(t * Mathf.PI * 4f) * (1f - t);
            default: return t;
        }
    }

    static float Bounce(float t)
    {
        if (t < 1f / 2.75f) return 7.5625f * t * t;
        if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
        if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
        t -= 2.625f / 2.75f;
        return 7.5625f * t * t + 0.984375f;
    }

    /// <summary>Bezier path: groups of four points (start, end handle, start handle, end) as LeanTween.move takes them.</summary>
    internal static Vector3 BezierPath(Vector3[] pts, float ratio)
    {
        int curves = Math.Max(1, pts.Length / 4);
        float t = Mathf.Clamp01(ratio) * curves;
        int i = Mathf.Min((int)t, curves - 1);
        float u = t - i;
        Vector3 p0 = pts[i * 4], c2 = pts[i * 4 + 1], c1 = pts[i * 4 + 2], p1 = pts[i * 4 + 3];
        float w = 1f - u;
        return w * w * w * p0 + 3f * w * w * u * c1 + 3f * w * u * u * c2 + u * u * u * p1;
    }

    static LTDescr New(LTDescr.Kind kind, GameObject go, Vector3 to, float time)
    {
        var d = new LTDescr { kind = kind, to = to };
        return Add(d, go, time);
    }

    static LTDescr New1(LTDescr.Kind kind, GameObject go, float to, float time) { return New(kind, go, new Vector3(to, 0f, 0f), time); }

    // ---- movement ----
    public static LTDescr move(GameObject gameObject, Vector3 to, float time) { return New(LTDescr.Kind.Move, gameObject, to, time); }
    public static LTDescr move(GameObject gameObject, Vector2 to, float time) { return move(gameObject, new Vector3(to.x, to.y, gameObject.transform.position.z), time); }
    public static LTDescr move(GameObject gameObject, Vector3[] to, float time)
    {
        // With fewer than four points this stub quietly tweens straight to the last point. Real
        // LeanTween logs an error when a vector path has fewer than four points.
        if (to.Length < 4) return move(gameObject, to[to.Length - 1], time);
        var d = New(LTDescr.Kind.MovePath, gameObject, to[to.Length - 1], time);
        d.path = (Vector3[])to.Clone();
        return d;
    }
    public static LTDescr move(GameObject gameObject, LTSpline to, float time) { return value(gameObject, 0f, 1f, time).setOnUpdate((float r) => to.place(gameObject.transform, r)); }
    public static LTDescr move(RectTransform rectTrans, Vector3 to, float time) { var d = New(LTDescr.Kind.RectMove, rectTrans.gameObject, to, time); d.rect = rectTrans; return d; }
    public static LTDescr moveX(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.MoveX, gameObject, to, time); }
    public static LTDescr moveY(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.MoveY, gameObject, to, time); }
    public static LTDescr moveZ(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.MoveZ, gameObject, to, time); }
    public static LTDescr moveX(RectTransform rectTrans, float to, float time) { var d = New1(LTDescr.Kind.RectMoveX, rectTrans.gameObject, to, time); d.rect = rectTrans; return d; }
    public static LTDescr moveY(RectTransform rectTrans, float to, float time) { var d = New1(LTDescr.Kind.RectMoveY, rectTrans.gameObject, to, time); d.rect = rectTrans; return d; }
    public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time) { return New(LTDescr.Kind.MoveLocal, gameObject, to, time); }
    public static LTDescr moveLocalX(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.MoveLocalX, gameObject, to, time); }
    public static LTDescr moveLocalY(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.MoveLocalY, gameObject, to, time); }
    public static LTDescr moveLocalZ(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.MoveLocalZ, gameObject, to, time); }
    public static LTDescr size(RectTransform rectTrans, Vector2 to, float time) { var d = New(LTDescr.Kind.RectSize, rectTrans.gameObject, to, time); d.rect = rectTrans; return d; }

    // ---- scale / rotation ----
    public static LTDescr scale(GameObject gameObject, Vector3 to, float time) { return New(LTDescr.Kind.Scale, gameObject, to, time); }
    public static LTDescr scale(RectTransform rectTrans, Vector3 to, float time) { return scale(rectTrans.gameObject, to, time); }
    public static LTDescr scaleX(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.ScaleX, gameObject, to, time); }
    public static LTDescr scaleY(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.ScaleY, gameObject, to, time); }
    public static LTDescr rotate(GameObject gameObject, Vector3 to, float time) { return New(LTDescr.Kind.Rotate, gameObject, to, time); }
    public static LTDescr rotate(RectTransform rectTrans, float to, float time) { return rotateZ(rectTrans.gameObject, to, time); }
    public static LTDescr rotateLocal(GameObject gameObject, Vector3 to, float time) { return New(LTDescr.Kind.RotateLocal, gameObject, to, time); }
    public static LTDescr rotateX(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.RotateX, gameObject, to, time); }
    public static LTDescr rotateY(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.RotateY, gameObject, to, time); }
    public static LTDescr rotateZ(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.RotateZ, gameObject, to, time); }

    // ---- colour / alpha ----
    public static LTDescr color(GameObject gameObject, Color to, float time) { var d = New(LTDescr.Kind.Color, gameObject, Vector3.zero, time); d.toColor = to; return d; }
    public static LTDescr color(RectTransform rectTrans, Color to, float time) { var d = New(LTDescr.Kind.CanvasColor, rectTrans.gameObject, Vector3.zero, time); d.toColor = to; return d; }
    public static LTDescr alpha(GameObject gameObject, float to, float time) { return New1(LTDescr.Kind.Alpha, gameObject, to, time); }
    public static LTDescr alpha(RectTransform rectTrans, float to, float time) { return alpha(rectTrans.gameObject, to, time); }
    public static LTDescr alphaCanvas(CanvasGroup canvasGroup, float alpha, float time) { var d = New1(LTDescr.Kind.AlphaCanvas, canvasGroup.gameObject, alpha, time); d.canvasGroup = canvasGroup; return d; }

    // ---- values ----
    static LTDescr Value(GameObject go, Vector3 from, Vector3 to, float time)
    {
        var d = New(LTDescr.Kind.Value, go, to, time);
        d.setFrom(from);
        return d;
    }

    public static LTDescr value(GameObject gameObject, float from, float to, float time) { return Value(gameObject, new Vector3(from, 0f, 0f), new Vector3(to, 0f, 0f), time); }
    public static LTDescr value(float from, float to, float time) { return value(null, from, to, time); }
    public static LTDescr value(GameObject gameObject, Vector2 from, Vector2 to, float time) { return Value(gameObject, from, to, time); }
    public static LTDescr value(GameObject gameObject, Vector3 from, Vector3 to, float time) { return Value(gameObject, from, to, time); }

    public static LTDescr value(GameObject gameObject, Color from, Color to, float time)
    {
        var d = Value(gameObject, Vector3.zero, new Vector3(1f, 0f, 0f), time);
        d.isColor = true; d.fromColor = from; d.toColor = to;
        return d;
    }

    public static LTDescr value(GameObject gameObject, Action<float> callOnUpdate, float from, float to, float time) { return value(gameObject, from, to, time).setOnUpdate(callOnUpdate); }
    public static LTDescr value(GameObject gameObject, Action<float, float> callOnUpdateRatio, float from, float to, float time)
    {
        var d = value(gameObject, from, to, time);
        return d.setOnUpdate((float v) => callOnUpdateRatio(v, d.ratioPassed));
    }
    public static LTDescr value(GameObject gameObject, Action<float, object> callOnUpdate, float from, float to, float time) { return value(gameObject, from, to, time).setOnUpdate(callOnUpdate); }
    public static LTDescr value(GameObject gameObject, Action<Color> callOnUpdate, Color from, Color to, float time) { return value(gameObject, from, to, time).setOnUpdate(callOnUpdate); }
    public static LTDescr value(GameObject gameObject, Action<Vector2> callOnUpdate, Vector2 from, Vector2 to, float time) { return value(gameObject, from, to, time).setOnUpdate(callOnUpdate); }
    public static LTDescr value(GameObject gameObject, Action<Vector3> callOnUpdate, Vector3 from, Vector3 to, float time) { return value(gameObject, from, to, time).setOnUpdate(callOnUpdate); }

    // ---- delayed calls ----
    public static LTDescr delayedCall(float delayTime, Action callback) { return delayedCall(null, delayTime, callback); }
    public static LTDescr delayedCall(float delayTime, Action<object> callback) { return delayedCall(null, delayTime, callback); }

    public static LTDescr delayedCall(GameObject gameObject, float delayTime, Action callback)
    {
        var d = Add(new LTDescr { kind = LTDescr.Kind.CallbackOnly }, gameObject, delayTime);
        return d.setOnComplete(callback);
    }

    public static LTDescr delayedCall(GameObject gameObject, float delayTime, Action<object> callback)
    {
        var d = Add(new LTDescr { kind = LTDescr.Kind.CallbackOnly }, gameObject, delayTime);
        return d.setOnComplete(callback);
    }

    // ---- control ----
    public static void cancel(GameObject gameObject) { cancel(gameObject, false); }

    public static void cancel(GameObject gameObject, bool callOnComplete)
    {
        foreach (var d in s_tweens.ToArray())
            if (d.hasTarget && ReferenceEquals(d.target, gameObject)) Stop(d, callOnComplete);
    }

    public static void cancel(GameObject gameObject, int uniqueId) { cancel(gameObject, uniqueId, false); }

    public static void cancel(GameObject gameObject, int uniqueId, bool callOnComplete)
    {
        foreach (var d in s_tweens.ToArray())
            if (d.id == uniqueId && (gameObject == null || ReferenceEquals(d.target, gameObject))) Stop(d, callOnComplete);
    }

    public static void cancel(RectTransform rect) { if (rect != null) cancel(rect.gameObject); }
    public static void cancel(int uniqueId) { cancel(uniqueId, false); }

    public static void cancel(int uniqueId, bool callOnComplete)
    {
        foreach (var d in s_tweens.ToArray()) if (d.id == uniqueId) Stop(d, callOnComplete);
    }

    public static void cancelAll() { cancelAll(false); }
    public static void cancelAll(bool callComplete) { foreach (var d in s_tweens.ToArray()) Stop(d, callComplete); }

    static void Stop(LTDescr d, bool callOnComplete)
    {
        s_tweens.Remove(d);
        if (callOnComplete) Run(d, d.Complete);
    }

    public static LTDescr descr(int uniqueId) { return s_tweens.Find(d => d.id == uniqueId); }
    public static LTDescr description(int uniqueId) { return descr(uniqueId); }
    public static LTDescr[] descriptions(GameObject gameObject) { return s_tweens.FindAll(d => ReferenceEquals(d.target, gameObject)).ToArray(); }

    public static bool isTweening(GameObject gameObject) { return s_tweens.Exists(d => d.hasTarget && ReferenceEquals(d.target, gameObject)); }
    public static bool isTweening(RectTransform rect) { return rect != null && isTweening(rect.gameObject); }
    public static bool isTweening(int uniqueId) { return s_tweens.Exists(d => d.id == uniqueId); }
    public static bool isTweening() { return s_tweens.Count > 0; }

    public static void pause(GameObject gameObject) { foreach (var d in s_tweens) if (ReferenceEquals(d.target, gameObject)) d.pause(); }
    public static void pause(int uniqueId) { var d = descr(uniqueId); if (d != null) d.pause(); }
    public static void resume(GameObject gameObject) { foreach (var d in s_tweens) if (ReferenceEquals(d.target, gameObject)) d.resume(); }
    public static void resume(int uniqueId) { var d = descr(uniqueId); if (d != null) d.resume(); }
    public static void pauseAll() { foreach (var d in s_tweens) d.pause(); }
    public static void resumeAll() { foreach (var d in s_tweens) d.resume(); }
}
