/*
 * Instantiates Resources/Prefabs/group/name under a parent, names it exactly name (no "(Clone)"),
 * and zeroes its local position with unit scale. A prefab that is not found gives null.
 */
using UnityEngine;

/// <summary>
/// Loads prefabs from Resources/Prefabs/&lt;group&gt;/.
/// </summary>
public static class ObjectManager
{
	public static GameObject LoadPrefab(string group, string name, Transform parent)
	{
		GameObject prefab = Resources.Load("Prefabs/" + group + "/" + name) as GameObject;
		if (prefab == null)
		{
			return null;
		}
		GameObject obj = Object.Instantiate(prefab) as GameObject;
		obj.name = name;
		obj.transform.parent = parent;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		return obj;
	}
}
