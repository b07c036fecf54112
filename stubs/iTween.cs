// Stand-in for the iTween animation library: moves are applied at once, with no animation.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType
	{
		easeInOutExpo
	}

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	// Puts the object at its target straight away; "time", "delay" and "easetype" are ignored.
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform transform = target.transform;
		bool isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];

		// World position is the sum of the local positions up the parents (no rotation or scale here).
		Vector3 parentOffset = Vector3.zero;
		for (Transform parent = transform.parent; parent != null; parent = parent.parent)
		{
			parentOffset.x += parent.localPosition.x;
			parentOffset.y += parent.localPosition.y;
			parentOffset.z += parent.localPosition.z;
		}

		Vector3 position = transform.localPosition;
		if (!isLocal)
		{
			position = new Vector3(position.x + parentOffset.x, position.y + parentOffset.y, position.z + parentOffset.z);
		}
		if (args.ContainsKey("position"))
		{
			position = (Vector3)args["position"];
		}
		if (args.ContainsKey("x"))
		{
			position.x = Convert.ToSingle(args["x"]);
		}
		if (args.ContainsKey("y"))
		{
			position.y = Convert.ToSingle(args["y"]);
		}
		if (args.ContainsKey("z"))
		{
			position.z = Convert.ToSingle(args["z"]);
		}
		if (!isLocal)
		{
			position = new Vector3(position.x - parentOffset.x, position.y - parentOffset.y, position.z - parentOffset.z);
		}
		transform.localPosition = position;
	}

	// Moves are instant, so there is never a tween to stop.
	public static void Stop()
	{
	}
}
