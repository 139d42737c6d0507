/*
 * A plain data record for one special in-run mission: its type codes, target and current counts,
 * time and a progress state that Mission_TeShu_NSNS updates.
 */
using UnityEngine;
using dradevan.Function;
using GameRanking.Pack;
using dradevan.Item;

public class MissionOther_Node_33
{
	public string str_MissionId;
	public string str_MissionType;
	public string str_TextShow;
	public int i_num_finshed;
	public int i_num_curr;
	public string enumType;
	public float f_time_curr;
	public string strIndex;
	public Enum_Finshed_Type enum_finshed_type;
	
	public enum Enum_Finshed_Type
	{
		None,
		未完成,
		进行中,
		已完成,
		失败,
	}
}
