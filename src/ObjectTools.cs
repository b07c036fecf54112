/*
 * Searches a GameObject's hierarchy, the root included, for the first Transform whose name matches
 * exactly and returns its GameObject, or null if there is none; without the flag, inactive
 * children are skipped.
 */
using UnityEngine;

public class ObjectTools
{
	public ObjectTools ()
	{
	}
	public static GameObject findChild(GameObject pRoot, string pName)
	{
		Transform[] childs = pRoot.GetComponentsInChildren<Transform>();
		
		foreach(Transform child in childs)
		{
			if(child != null && child.name == pName)
			{
				return child.gameObject;
			}
		}
		return null;
	}
	public static GameObject findChild(GameObject pRoot, string pName,bool includeInactive)
	{
		Transform[] childs = pRoot.GetComponentsInChildren<Transform>(includeInactive);
		
		foreach(Transform child in childs)
		{
			if(child != null && child.name == pName)
			{
				return child.gameObject;
			}
		}
		
		return null;
	}
}
