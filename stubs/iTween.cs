// Stand-in for the iTween plug-in: Hash, ScaleTo, RotateTo and RotateBy only. A tween moves the
// object's scale or z rotation from where it is to the target over iTween's default time of 1 s,
// a little each step, and ends exactly on the target. Ease types are not modelled.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    private const float time = 1f;

    private bool rotate;
    private Vector3 from;
    private Vector3 to;
    private int frame;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, false, target.transform.localScale, args, 0f);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, true, target.transform.eulerAngles, args, 0f);
    }

    /// <summary>
    /// The amounts are in whole turns: 1 is 360 degrees more than now.
    /// </summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        Launch(target, true, target.transform.eulerAngles, args, 360f);
    }

    private static void Launch(GameObject target, bool rotate, Vector3 from, Hashtable args, float turn)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.rotate = rotate;
        tween.from = from;
        tween.to = new Vector3(Target(args, "x", from.x, turn), Target(args, "y", from.y, turn), Target(args, "z", from.z, turn));
    }

    /// <summary>
    /// A key not given keeps its value; with a turn, the value is added to the current one in turns.
    /// </summary>
    private static float Target(Hashtable args, string key, float current, float turn)
    {
        if (!args.ContainsKey(key))
        {
            return current;
        }
        float value = Convert.ToSingle(args[key]);
        return turn > 0f ? current + value * turn : value;
    }

    void Update()
    {
        frame++;
        float t = frame * Time.deltaTime / time;
        Vector3 now = t >= 1f ? to : new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
        if (rotate)
        {
            transform.eulerAngles = now;
        }
        else
        {
            transform.localScale = now;
        }
        if (t >= 1f)
        {
            Destroy(this);
        }
    }
}
