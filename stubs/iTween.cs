// Stand-in for the iTween animation library. A tween puts the object at its end values at once, then
// sends oncomplete to oncompletetarget (the tweened object where none is given); time, delay, easing
// and loops are not played. RotateTo turns the shorter way round to the angle, as iTween's does;
// RotateAdd turns by the whole amount.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum LoopType { none, loop, pingPong }

	public enum EaseType { linear, easeInOutElastic, easeInOutBounce, easeOutElastic, easeOutSine }

	// Keys are read without regard to case, as iTween reads them.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		target.transform.position = args.ContainsKey("position") ? (Vector3)args["position"] : End(target.transform.position, args);
		Complete(target, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		target.transform.localScale = End(target.transform.localScale, args);
		Complete(target, args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.eulerAngles, to = End(from, args);
		target.transform.eulerAngles = new Vector3(Shorter(from.x, to.x), Shorter(from.y, to.y), Shorter(from.z, to.z));
		Complete(target, args);
	}

	public static void RotateAdd(GameObject target, Hashtable args)
	{
		target.transform.Rotate(End(new Vector3(0, 0, 0), args));
		Complete(target, args);
	}

	static float Shorter(float from, float to)
	{
		float turn = (to - from) % 360f;
		return from + (turn > 180f ? turn - 360f : turn < -180f ? turn + 360f : turn);
	}

	static Vector3 End(Vector3 from, Hashtable args)
	{
		return new Vector3(Value(args, "x", from.x), Value(args, "y", from.y), Value(args, "z", from.z));
	}

	static float Value(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	static void Complete(GameObject target, Hashtable args)
	{
		string method = args["oncomplete"] as string;
		if (method != null) {
			((GameObject)args["oncompletetarget"] ?? target).SendMessage(method, args["oncompleteparams"]);
		}
	}
}
