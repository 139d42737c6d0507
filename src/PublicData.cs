using System.Collections.Generic;
using UnityEngine;
using dradevan.Item;
using GameRanking.Pack;

/// <summary>
/// The player's coins and items (saved), the data tables' lists and the current run's extra missions.
/// </summary>
public class PublicData
{
	public enum Enum_RoleAttrIndex
	{
		CD_Time,
		CD_Reduce,
		SpeedUp_Time,
		SpeedUp_LevelUp,
	}

	/// <summary>
	/// Per RoleData.NSNS_FormType: skill cooldown, its cut per level, speed-up time, its gain per level.
	/// </summary>
	private static readonly string[,] arrRoleAttr = new string[,] {
		{"10", "0.5", "5", "0.5"},
		{"9", "0.5", "6", "0.5"},
		{"8", "0.5", "7", "1"},
	};

	public List<int> list_ItemID = new List<int>();
	public List<MissionOther_Node_33> list_Mission_Other = new List<MissionOther_Node_33>();
	public List<StageStar_Node> List_JiangLi_Stage = new List<StageStar_Node>();
	public MissionOther_Node_33[] missionOther;
	public LiBaoPushBLL liBaoPushBLL = new LiBaoPushBLL();

	private int iJinBi;
	private Dictionary<Enum_ItemID, int> dicItemGet = new Dictionary<Enum_ItemID, int>();

	public PublicData()
	{
		iJinBi = PlayerPrefs.GetInt(Enum_PlayerPrefsKey.KeyJinBi.ToString());
	}

	public int attrJinBi
	{
		get { return iJinBi; }
	}

	public void JinBi_Add(int num)
	{
		iJinBi += num;
		SaveJinBi();
	}

	public void JinBi_Cut(int num)
	{
		iJinBi -= num;
		SaveJinBi();
	}

	private void SaveJinBi()
	{
		PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyJinBi.ToString(), iJinBi);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The Enum_ItemID index of an item id (its row in DaoJu_Data), -1 for an unknown id.
	/// </summary>
	public int DaoJu_EnumIndex_To_Int(int itemID)
	{
		return list_ItemID.IndexOf(itemID);
	}

	public void ChangeItemNum(int itemID, int num)
	{
		ChangeItemNum((Enum_ItemID)DaoJu_EnumIndex_To_Int(itemID), num);
	}

	/// <summary>
	/// Adds num (taken when negative) to the saved count; a gain is also counted for the run.
	/// </summary>
	public void ChangeItemNum(Enum_ItemID item, int num)
	{
		string key = Enum_PlayerPrefsKey.KeyItemNum + "_" + item;
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) + num);
		PlayerPrefs.Save();
		if (num > 0)
		{
			int got;
			dicItemGet.TryGetValue(item, out got);
			dicItemGet[item] = got + num;
		}
	}

	public string Get_JiangLi_DaoJu_IconName(int itemID)
	{
		return Text.arrItemIconName[DaoJu_EnumIndex_To_Int(itemID)];
	}

	public string Get_JiangLi_DaoJu_Name_CHN(int itemID)
	{
		return Text.arrItemName[DaoJu_EnumIndex_To_Int(itemID)];
	}

	/// <summary>
	/// How many of the item were gained since ClearMission_Other_GetItem; -1 for none.
	/// </summary>
	public int Get_Mission_Other_GetItem(Enum_ItemID item)
	{
		int got;
		return dicItemGet.TryGetValue(item, out got) ? got : -1;
	}

	public void ClearMission_Other_GetItem()
	{
		dicItemGet.Clear();
	}

	public string GetRoleAttr(RoleData.NSNS_FormType form, Enum_RoleAttrIndex index)
	{
		return arrRoleAttr[(int)form, (int)index];
	}
}
