/*
 * Drives one row of the mission list. InitData fills the labels and key objects from a
 * MissionCondition. The click handlers then do one of three things: grant the reward directly,
 * charge the skip cost in coins first, or open the stage-select UI. Once the reward is granted,
 * the row asks its owning MissionView_New to put a replacement mission in the same slot, saves the
 * mission data and destroys itself. itemID and itemNum are set only by InitData, and only when the
 * condition has an item reward; ClickOver_JiangLi reads them later.
 */
using UnityEngine;
using dradevan;
using dradevan.Tools;
using GameRanking.Pack;
using dradevan.Function;
using dradevan.Item;

public class MissionNode_New : MonoBehaviour
{
	public TweenScale tp = null;
	MissionView_New missionView;
	MissionCondition con;

	public GameObject objKey1;
	public GameObject objKey2;
	public GameObject objKey3;

	public UILabel label_name;
	public UILabel label_miaoshu;
	public UILabel label_jinbi;
	public UILabel label_item;
	public UILabel label_xiaohao;
	public GameObject[] objIconLabel;
	public UILabel[] label_jinbi_new;
	public UISprite icon;

	int index;
	int itemID;
	int itemNum;
	int iJinBi_xiaohao;

	void Start ()
	{
	}

	public void InitData (int index, MissionCondition con, MissionView_New missionView, bool isNewed)
	{
		this.index = index;
		this.con = con;
		this.missionView = missionView;

		// The cost is cached so Refresh_Color_JinBi can recolour it after the coin balance
		// changes, without needing the condition again.
		iJinBi_xiaohao = con.iJinBi_XiaoHao;
		
		#region 钥匙
		// A finished mission shows only the third key object and hides the skip cost. An
		// unfinished one shows the first two keys and a cost coloured by whether the player can
		// afford it.
		if (con.attrFinish) {
			objKey1.SetActive (false);
			objKey2.SetActive (false);
			objKey3.SetActive (true);
			label_xiaohao.gameObject.SetActive(false);
			
		} else {
			objKey1.SetActive (true);
			objKey2.SetActive (true);
			objKey3.SetActive (false);
			
			Refresh_Color_JinBi();
		}
		#endregion

		label_name.text = con.strName;

		label_miaoshu.text = con.strDescription + "  " + GodBLL.missionData.GetMissionState(con);
		
		string strTemp = this.con.strAwardItem;
		// An award item of "0" means coins only. Any other value is split on '*' as id and count;
		// for example, "10003*2" gives itemID 10003 and itemNum 2, and both the coin and item
		// labels are shown. TryParse leaves 0 when a part is not a number.
		if (strTemp.Equals("0")) {
			label_jinbi.text = "金币*" + ConstValue.strColor_yellow + con.iAwardMoney + "[-]";
			objIconLabel [0].SetActive (false);
			objIconLabel [1].SetActive (true);
		} else {
			string[] ss = strTemp.Split ('*');
			int.TryParse (ss [0], out itemID);
			int.TryParse (ss [1], out itemNum);
			string name1 = GodBLL.publicData.Get_JiangLi_DaoJu_Name_CHN (itemID);
			icon.spriteName = GodBLL.publicData.Get_JiangLi_DaoJu_IconName (itemID);
			label_jinbi_new [0].text = "金币*" + ConstValue.strColor_yellow + con.iAwardMoney + "[-]";
			label_jinbi_new [1].text = name1 + "*" + ConstValue.strColor_yellow + itemNum + "[-]";
			objIconLabel [0].SetActive (true);
			objIconLabel [1].SetActive (false);
		}
	}

	public void Refresh_Color_JinBi ()
	{
		// The cost is green when the player's coins cover it and red otherwise; an equal amount
		// counts as affordable.
		if (GodBLL.publicData.attrJinBi >= iJinBi_xiaohao) {
			label_xiaohao.text = "消耗:" + ConstValue.strColor_green + iJinBi_xiaohao + "[-]金币";
		} else {
			label_xiaohao.text = "消耗:" + ConstValue.strColor_red + iJinBi_xiaohao + "[-]金币";
		}
	}

	/// <summary>
	/// Only a Success result grants the reward; any other result is just logged.
	/// </summary>
	void CallPayCallBack (System.Collections.Generic.List<object> list, Enum_PayResult result)
	{
		if (result == Enum_PayResult.Success) {
			ClickOver_JiangLi ();
		} else {
			dradevan.Tools.Debug.Log ("----------------购买失败");
		}
	}

	#region OnClick
	public void OnStart_Call ()
	{
	}

	//跳过任务
	public void ClickOver_JiangLi ()
	{
		//金币
		GodBLL.publicData.JinBi_Add (con.iAwardMoney);
		GodBLL.ins.anchorRT.DrawJinBi ();


		// Item rewards are granted only for IDs above 10000. A coins-only row leaves itemID at 0,
		// so it skips this branch.
		if (itemID > 10000) {
			
			GodBLL.publicData.ChangeItemNum (itemID, itemNum);
			dradevan.Item.Enum_ItemID item = (dradevan.Item.Enum_ItemID)GodBLL.publicData.DaoJu_EnumIndex_To_Int (itemID);
			//友盟
			CountTools.UM_OtherJiangLi(item, itemNum, 0, Umeng.GA.BonusSource.任务奖励);
			
			SoundManager.PlayerSoundEffect (Enum_SoundEffect.Sound_Eff_EarnItem);
		}

		if (con.iAwardMoney > 0) {
			//友盟
			CountTools.UM_EarnCoin(con.iAwardMoney, Umeng.GA.BonusSource.任务奖励);
		}

		// The slot is refilled through the owning view first, so the save below runs after the
		// view has recorded any replacement mission with SetNewMission.
		missionView.RefreshNewMission (index);

		GodBLL.missionData.SaveMissionData (false);
		// The row is removed at once. RefreshNewMission has already cleared this slot's reference
		// and may have placed a new row in it.
		DestroyImmediate (gameObject);
	}

	//SDK点击
	public void ClickOver_SDK ()
	{
		//金币购买
		if (GodBLL.publicData.attrJinBi >= iJinBi_xiaohao) {
			
			// Coins are deducted and the display redrawn before the reward is granted, so the
			// redraw in ClickOver_JiangLi shows both the cost and the award.
			CountTools.UM_Buy(CountTools.Enum_BuyType.跳过任务, 1, iJinBi_xiaohao);
			
			GodBLL.publicData.JinBi_Cut (iJinBi_xiaohao);
			GodBLL.ins.anchorRT.DrawJinBi ();
			
			ClickOver_JiangLi ();
			SoundManager.PlayerSoundEffect (Enum_SoundEffect.Sound_Eff_EarnItem);
		} else {
			// When coins are short, a yes/no box is shown whose yes button runs TuiSongLiBao to
			// start the gift-pack push for the mission view.
			Transform trans = MessageBox.ShowMessageBox (MessageBox.Enum_Type.ButtonYesNo, "您的金币不足\n是否进行购买", TuiSongLiBao, null);
			MessageBox.SetMessageBox_2 (trans, MessageBox.Enum_Word_Type.是, MessageBox.Enum_Word_Type.否_灰色, 
			                            MessageBox.Enum_Word_Type.左键背景_1, MessageBox.Enum_Word_Type.右键背景_2);
		}
	}
	void TuiSongLiBao ()
	{
		GodBLL.publicData.liBaoPushBLL.StartPush (LiBaoPushBLL.Enum_ViewType.任务);
	}


	//执行任务
	public void ClickGo ()
	{
		// Creates the stage-select UI from the pool. The whole mission view is destroyed only if a
		// transform came back.
		Transform trans = ConstTools.NewPrefab(Enum_PrefabName.NSNSSelectStageRoot_33.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
		
		
		dradevan.Tools.Debug.Log ("OnEnterGame------------------->" + trans);
		if(trans)
		{
			DestroyImmediate (missionView.gameObject);
		}
	}
	#endregion
}
