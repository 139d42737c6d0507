using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Reads the data tables in Resources/Data: plain text, one row a line, fields split by tabs.
/// </summary>
public class Read_Data_33
{
	public enum Enum_ReadType
	{
		读取道具,
		额外任务,
		关卡评星,
		活动内容,
	}

	public void ReadData_BTB(string file, Enum_ReadType type)
	{
		TextAsset asset = Resources.Load("Data/" + file) as TextAsset;
		List<string[]> rows = asset.text.Split('\n')
			.Select(line => line.TrimEnd('\r'))
			.Where(line => line.Length > 0)
			.Select(line => line.Split('\t'))
			.ToList();

		switch (type)
		{
		case Enum_ReadType.读取道具:
			// id, name, icon, description
			GodBLL.publicData.list_ItemID = rows.Select(r => int.Parse(r[0])).ToList();
			Text.arrItemName = rows.Select(r => r[1]).ToArray();
			Text.arrItemIconName = rows.Select(r => r[2]).ToArray();
			Text.arrItemMiaoShu = rows.Select(r => r[3]).ToArray();
			break;
		case Enum_ReadType.额外任务:
			// id, type ("1" limit, "2" goal), text, target, Enum_Mission_TeShu_Type name, index
			GodBLL.publicData.list_Mission_Other = rows.Select(r => new MissionOther_Node_33 {
				str_MissionId = r[0],
				str_MissionType = r[1],
				str_TextShow = r[2],
				i_num_finshed = int.Parse(r[3]),
				enumType = r[4],
				strIndex = r[5],
			}).ToList();
			break;
		case Enum_ReadType.关卡评星:
			GodBLL.publicData.List_JiangLi_Stage = rows.Select(r => new StageStar_Node { strStageStarData = r }).ToList();
			break;
		case Enum_ReadType.活动内容:
			Active_Data_Static.ins.list_Data = rows;
			break;
		}
	}
}
