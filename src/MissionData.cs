using System;
using UnityEngine;
using dradevan.Function;

/// <summary>
/// The three daily-mission slots, each going through its own list of missions in order, the counters
/// the missions target, and the seven-day login rewards.
/// </summary>
public class MissionData
{
	public const int iSlotNum = 3;

	private static readonly MissionCondition[][] arrMission = new MissionCondition[][] {
		new MissionCondition[] {
			new MissionCondition("每日签到", "累计签到1天", CollectData.Enum_CountType.SignInNum, 1, 100, 200, "0"),
			new MissionCondition("签到达人", "累计签到3天", CollectData.Enum_CountType.SignInNum, 3, 300, 500, "10003*2"),
		},
		new MissionCondition[] {
			new MissionCondition("登录有礼", "累计签到2天", CollectData.Enum_CountType.SignInNum, 2, 200, 300, "10002*1"),
			new MissionCondition("坚持登录", "累计签到5天", CollectData.Enum_CountType.SignInNum, 5, 500, 800, "0"),
		},
		new MissionCondition[] {
			new MissionCondition("一周签到", "累计签到7天", CollectData.Enum_CountType.SignInNum, 7, 800, 1000, "10001*1"),
		},
	};

	/// <summary>
	/// The reward of each login day, "itemID*count".
	/// </summary>
	public string[] LOGIN_REWARD = new string[] { "10003*1", "10003*2", "10002*1", "10003*3", "10002*2", "10001*1", "10001*2" };

	public MissionCondition[] arrCurrentMissionData = new MissionCondition[iSlotNum];
	public int[] index_mission_order = new int[iSlotNum];
	public int[] arrOtherCount = new int[Enum.GetValues(typeof(CollectData.Enum_CountType)).Length];

	public MissionData()
	{
		Load(Enum_PlayerPrefsKey.KeyMissionOrder, index_mission_order);
		Load(Enum_PlayerPrefsKey.KeyMissionCount, arrOtherCount);
	}

	private static void Load(Enum_PlayerPrefsKey key, int[] values)
	{
		string str = PlayerPrefs.GetString(key.ToString());
		if (string.IsNullOrEmpty(str))
		{
			return;
		}
		string[] arr = str.Split(',');
		for (int i = 0; i < arr.Length && i < values.Length; i++)
		{
			values[i] = int.Parse(arr[i]);
		}
	}

	/// <summary>
	/// Puts each slot's mission at its saved order into arrCurrentMissionData.
	/// </summary>
	public void CheckMission()
	{
		for (int i = 0; i < iSlotNum; i++)
		{
			arrCurrentMissionData[i] = GetNewMission(i, index_mission_order[i]);
		}
	}

	/// <summary>
	/// Moves the slot to the order and returns its mission there; null past the slot's last mission.
	/// </summary>
	public MissionCondition GetNewMission(int slot, int order)
	{
		index_mission_order[slot] = order;
		return order < arrMission[slot].Length ? arrMission[slot][order] : null;
	}

	public void SetNewMission(MissionCondition con, int slot)
	{
		arrCurrentMissionData[slot] = con;
	}

	public string GetMissionState(MissionCondition con)
	{
		return "(" + Math.Min(arrOtherCount[(int)con.eCountType], con.iGoal) + "/" + con.iGoal + ")";
	}

	public void AddOtherCount(CollectData.Enum_CountType type, int num)
	{
		arrOtherCount[(int)type] += num;
	}

	/// <summary>
	/// Saves the slots' orders, and the counters too when isSaveCount is set.
	/// </summary>
	public void SaveMissionData(bool isSaveCount)
	{
		PlayerPrefs.SetString(Enum_PlayerPrefsKey.KeyMissionOrder.ToString(), string.Join(",", index_mission_order));
		if (isSaveCount)
		{
			PlayerPrefs.SetString(Enum_PlayerPrefsKey.KeyMissionCount.ToString(), string.Join(",", arrOtherCount));
		}
		PlayerPrefs.Save();
	}

	public void SaveAll()
	{
		SaveMissionData(true);
	}
}
