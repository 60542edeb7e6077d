// Stand-in for iTween, the tween library: an iTween component on the object that it moves or turns,
// in a straight line over the given time, so that it is exactly at the target when the time is up.
// Every ease is linear.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear
    }

    public enum LoopType
    {
        loop
    }

    string kind;
    bool islocal;
    bool looping;
    float duration;
    float elapsed;
    Vector3 from;
    Vector3 to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, "move", args);
        tween.islocal = args["islocal"] is bool local && local;
        tween.from = tween.islocal ? target.transform.localPosition : target.transform.position;
        tween.to = (Vector3)args["position"];
    }

    // "rotation" as euler angles, or a single "x", "y" or "z".
    public static void RotateTo(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, "rotate", args);
        tween.from = target.transform.localEulerAngles;
        tween.to = args["rotation"] is Vector3 rotation ? rotation : tween.from;
        if (args["x"] != null) tween.to.x = Convert.ToSingle(args["x"]);
        if (args["y"] != null) tween.to.y = Convert.ToSingle(args["y"]);
        if (args["z"] != null) tween.to.z = Convert.ToSingle(args["z"]);
    }

    // Swings the z angle by "z" degrees around where it started, over again while it loops.
    public static void ShakeRotation(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, "shake", args);
        tween.from = target.transform.localEulerAngles;
        tween.to = new Vector3(0, 0, Convert.ToSingle(args["z"]));
        tween.looping = args["looptype"] is LoopType;
    }

    // Ends every tween of the object, which stays where it is.
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>().ToArray())
            Destroy(tween);
    }

    static iTween Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween running in target.components.OfType<iTween>().ToArray())
            if (running.kind == kind)
                Destroy(running);
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.duration = Convert.ToSingle(args["time"]);
        return tween;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        bool end = elapsed >= duration - 1e-4f;
        float t = end ? 1 : elapsed / duration;
        if (kind == "shake")
            transform.localEulerAngles = from + to * (end ? 0 : (float)Math.Sin(2 * Math.PI * t));
        else if (kind == "rotate")
            transform.localEulerAngles = end ? to : from + (to - from) * t;
        else if (islocal)
            transform.localPosition = end ? to : from + (to - from) * t;
        else
            transform.position = end ? to : from + (to - from) * t;
        if (end && looping)
            elapsed = 0;
        else if (end)
            Destroy(this);
    }
}
