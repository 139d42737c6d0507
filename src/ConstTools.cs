using UnityEngine;

public static class ConstTools
{
	private static System.Random random = new System.Random();

	public static string GetPrefabPath(string name, Enum_PrefabType type)
	{
		return "Prefabs/" + type + "/" + name;
	}

	/// <summary>
	/// Loads the prefab and puts an instance, named as the prefab, under the parent.
	/// </summary>
	public static Transform LoadNewPrefab(string name, Enum_PrefabType type, Transform parent)
	{
		GameObject obj = ObjectManager.LoadPrefab(type.ToString(), name, parent);
		return obj == null ? null : obj.transform;
	}

	/// <summary>
	/// As LoadNewPrefab, under the pool's root; the UI pool is GodBLL.ins.objUi.
	/// </summary>
	public static Transform NewPrefab(string name, Enum_PrefabType type, string poolName)
	{
		return LoadNewPrefab(name, type, GodBLL.ins.objUi.transform);
	}

	public static int GetPlayerPrefsState(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	/// <summary>
	/// Picks one of the first num indices at random, each as likely as its rate.
	/// </summary>
	public static int Get_MoreSelectOne(string[] rates, int num)
	{
		int sum = 0;
		for (int i = 0; i < num; i++)
		{
			sum += int.Parse(rates[i]);
		}
		int pick = random.Next(sum);
		for (int i = 0; i < num; i++)
		{
			pick -= int.Parse(rates[i]);
			if (pick < 0)
			{
				return i;
			}
		}
		return num - 1;
	}
}
