// Stand-in for the third-party iTween tweening script: tweens that really move, scale, fade and report values over
// their time (linear easing), run by a component on the tweened object. A new tween of the same kind replaces the old.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInSine, easeOutSine, easeInOutSine, easeInOutCirc }
    public enum LoopType { none, loop, pingPong }

    string kind;
    object from, to;
    float time, elapsed;
    LoopType loop;
    bool isLocal;
    GameObject updateTarget;
    string onUpdate;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
    public static void MoveTo(GameObject target, Hashtable args)
    {
        bool local = args["islocal"] is bool b && b;
        Vector3 start = local ? target.transform.localPosition : target.transform.position;
        Launch(target, "move", start, (Vector3)args["position"], args, local);
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time) { ScaleTo(target, Hash("scale", scale, "time", time)); }
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "scale", target.transform.localScale, (Vector3)args["scale"], args, true);
    }

    public static void ScaleFrom(GameObject target, Vector3 scale, float time)
    {
        Vector3 end = target.transform.localScale;
        target.transform.localScale = scale;
        Launch(target, "scale", scale, end, Hash("time", time), true);
    }

    public static void FadeTo(GameObject target, float alpha, float time)
    {
        Color start = ColorOf(target);
        Launch(target, "color", start, new Color(start.r, start.g, start.b, alpha), Hash("time", time), true);
    }

    public static void ColorFrom(GameObject target, Color color, float time)
    {
        Color end = ColorOf(target);
        SetColor(target, color);
        Launch(target, "color", color, end, Hash("time", time), true);
    }

    /// <summary>Sends the tweened value (a float or a Vector3) to the onupdate method of onupdatetarget every frame.</summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        object from = args["from"], to = args["to"];
        // A float tween unboxes both ends as floats, as the script does: a double end throws.
        if (!(from is Vector3)) { from = (float)from; to = (float)to; }
        iTween tween = Launch(target, "value:" + args["onupdate"], from, to, args, true);
        tween.updateTarget = (args["onupdatetarget"] as GameObject) ?? target;
        tween.onUpdate = (string)args["onupdate"];
    }

    static iTween Launch(GameObject target, string kind, object from, object to, Hashtable args, bool local)
    {
        foreach (iTween old in target.GetComponents<iTween>())
            if (old.kind == kind) { old.kind = null; Destroy(old); }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.from = from;
        tween.to = to;
        // Only time and looptype are read here, besides islocal and the onupdate keys used by the
        // callers; iTween's own easetype, delay, oncomplete and ignoretimescale keys are ignored,
        // so every tween starts at once, eases linearly and follows scaled time.
        tween.time = args["time"] == null ? 1f : Convert.ToSingle(args["time"]);
        tween.isLocal = local;
        object loop = args["looptype"];
        tween.loop = loop is LoopType l ? l : loop is string s ? (LoopType)Enum.Parse(typeof(LoopType), s) : LoopType.none;
        return tween;
    }

    void Update()
    {
        if (kind == null) return;
        elapsed += Time.deltaTime;
        float k = time <= 0 ? 1f : elapsed / time;
        if (loop == LoopType.loop) k = k % 1f;
        else if (loop == LoopType.pingPong) { k = k % 2f; if (k > 1f) k = 2f - k; }
        else k = Mathf.Clamp01(k);
        Apply(k);
        if (loop == LoopType.none && k >= 1f)
        {
            kind = null;
            Destroy(this);
        }
    }

    void Apply(float k)
    {
        object value = from is Vector3 a ? (object)Vector3.Lerp(a, (Vector3)to, k)
            : from is Color c ? (object)Color.Lerp(c, (Color)to, k)
            : Mathf.Lerp((float)from, (float)to, k);
        if (kind == "move" && isLocal) transform.localPosition = (Vector3)value;
        else if (kind == "move") transform.position = (Vector3)value;
        else if (kind == "scale") transform.localScale = (Vector3)value;
        else if (kind == "color") SetColor(gameObject, (Color)value);
        else if (updateTarget != null) updateTarget.SendMessage(onUpdate, value, SendMessageOptions.DontRequireReceiver);
    }

    static Color ColorOf(GameObject target)
    {
        Graphic graphic = target.GetComponent<Graphic>();
        if (graphic != null) return graphic.color;
        TextMesh mesh = target.GetComponent<TextMesh>();
        return mesh != null ? mesh.color : Color.white;
    }

    static void SetColor(GameObject target, Color color)
    {
        foreach (Graphic graphic in target.GetComponentsInChildren<Graphic>()) graphic.color = color;
        foreach (TextMesh mesh in target.GetComponentsInChildren<TextMesh>()) mesh.color = color;
    }
}
