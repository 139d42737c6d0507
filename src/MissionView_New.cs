/*
 * Builds the mission screen. On Start it loads the top-right coin bar, then creates one
 * MissionNode_New row for each occupied mission slot, stacked vertically. After a row's reward is
 * granted, the row calls RefreshNewMission with its slot index. That call swaps in the next
 * mission for the slot, grows the new row in with a tween and recolours every row's cost.
 */
using UnityEngine;
using dradevan.Tools;

public class MissionView_New : MonoBehaviour {
	/// <summary>
	/// This reference is passed to every row as its owner, so the rows' RefreshNewMission calls go
	/// to it rather than necessarily to this instance.
	/// </summary>
	public MissionView_New mission;
	public GameObject objCamera;
	public GameObject objParent;
	MissionCondition[] con;

	public GameObject objParent_LT;
	public GameObject objParent_RT;

	string name_node = "Mission_Node_33";
	public MissionNode_New[] missionNode_New_old;

	/// <summary>
	/// The values are the x and y of the first row and the vertical spacing. Slot i sits at y = 230
	/// - i*290; for example, slot 2 is at -350.
	/// </summary>
	int[] pos = new int[] { 0, 230, 290 };

	void Start(){
		GodBLL.ins.LoadTop_LR (null, AnchorLT2.Enum_LT_TYPE.None, objParent_RT.transform, AnchorRT2.Enum_RT_TYPE.JinBi);
		
		InitMissionPos ();
	}

	//1.加载预设和读取信息
	void InitMissionPos(){
		// CheckMission is called before the current slots are read.
		GodBLL.missionData.CheckMission ();

		int missionNum = MissionData.iSlotNum;
		con = new MissionCondition[missionNum];
		missionNode_New_old = new MissionNode_New[missionNum];

		for (int i = 0; i < missionNum; i++) {
			con [i] = GodBLL.missionData.arrCurrentMissionData [i];

			Transform trans = con [i] != null ? ConstTools.LoadNewPrefab(name_node, Enum_PrefabType.UI, objParent.transform) : null;
				
			// A slot with no mission loads no row and stays empty.
			if (trans) {
				trans.name = name_node + "_" + i;
				trans.localPosition = new Vector3 (pos [0], pos [1] - i * pos [2], 0);
				
				MissionNode_New node = trans.GetComponent<MissionNode_New>();
				node.InitData (i, con [i], mission, false);
				missionNode_New_old [i] = node;
			}
		}
	}

	//刷新某个任务
	public bool RefreshNewMission (int index)
	{
		con [index] = null;
		missionNode_New_old [index] = null;

		// The next mission is requested with the slot's current order plus one; for example, order
		// 4 asks for order 5. A null result leaves the slot empty and returns false.
		int orderID = GodBLL.missionData.index_mission_order [index] + 1;
		con[index] = GodBLL.missionData.GetNewMission (index, orderID);

		if (con [index] != null) {
			GameObject pre = Resources.Load (ConstTools.GetPrefabPath(name_node, Enum_PrefabType.UI)) as GameObject;
			GameObject gameObj = Instantiate (pre, Vector3.zero, Quaternion.identity) as GameObject;
			gameObj.transform.parent = objParent.transform;
			Transform trans = gameObj.transform;
			
			// The row starts at zero scale, so the tween configured below grows it in from 0.1 to
			// full size.
			trans.localScale = new Vector3 (0, 0, 1);
			
			trans.name = name_node + "_" + index;
			trans.localPosition = new Vector3 (pos [0], pos [1] - index * pos [2], 0);
			
			MissionNode_New node = trans.GetComponent<MissionNode_New>();
			node.InitData (index, con [index], mission, true);//新进入
			
			node.tp.from = new Vector3 (0.1f, 0.1f, 0);
			node.tp.to = new Vector3 (1, 1, 0);
			node.tp.enabled = true;
			
			GodBLL.missionData.SetNewMission (con[index], index);
			missionNode_New_old [index] = node;

			//更新颜色
			for (int i = 0; i < missionNode_New_old.Length; i++) {
				if (missionNode_New_old [i] != null)
					missionNode_New_old [i].Refresh_Color_JinBi ();
			}

			return true;
		}
		return false;
	}
	
	public void ClickMain()
	{
		GodBLL.ins.LoadMainMenu ();

		DestroyImmediate (gameObject);
	}
}
