/*
 * Holds a role's or form's level. Both public constructors key it by the enum member's name, for
 * example KeyRoleLevel_ZhongJi, and read the saved level at construction.
 */
using UnityEngine;

/// <summary>
/// A role's or form's level, saved under its name.
/// </summary>
public class RoleData
{
	public enum RoleType
	{
		HuoYanShen,
		GuangHuiShen,
		TuoShen,
		ShuiShen,
		TianShen,
		HuiHuangDi,
		Length,
	}

	public enum NSNS_RoleType
	{
		NanHai,
		NvHai,
	}

	public enum NSNS_FormType
	{
		Laodaye,
		ZhongJi,
		GuanJun,
		EnumLength,
	}

	public int level = 1;
	public int levelMax = 5;
	private string key;

	public RoleData(RoleType type) : this(type.ToString())
	{
	}

	public RoleData(NSNS_FormType type) : this(type.ToString())
	{
	}

	private RoleData(string name)
	{
		key = Enum_PlayerPrefsKey.KeyRoleLevel + "_" + name;
		// A role never saved starts at level 1. Save writes the value and flushes PlayerPrefs at
		// once.
		level = PlayerPrefs.GetInt(key, 1);
	}

	public void Save()
	{
		PlayerPrefs.SetInt(key, level);
		PlayerPrefs.Save();
	}
}
