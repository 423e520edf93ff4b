// Stand-in for the iTween library, which no registry serves: a tween puts the object at its end value
// at once; the frames in between and the easing are the renderer's part.
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, easeInBack, easeInCirc, easeInOutCirc }

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Moves to the local "x" and "y" given; the scene only moves in the local space.</summary>
    public static void MoveTo(GameObject target, Hashtable args) => target.transform.localPosition = end_value(target.transform.localPosition, args);

    public static void ScaleTo(GameObject target, Hashtable args) => target.transform.localScale = end_value(target.transform.localScale, args);

    static Vector3 end_value(Vector3 from, Hashtable args) => new Vector3((float)args["x"], (float)args["y"], from.z);
}
