/*
 * Shows one stage entry's star requirement, entry cost and drawn reward, and decides on click
 * whether the player may enter. Init_BaoXiang_Node parses fields of the stage's string array into
 * stored values. ClickEnter later checks those values against ConstValue and either starts the
 * stage through the owning BaoXiangModel_CS or shows a message box whose first button closes that
 * model.
 */
using UnityEngine;
using dradevan.Tools;

public class BaoXiang_Node : MonoBehaviour {

	public UILabel label_miaoshu;
	public UILabel label_1;
	public UILabel label_2;
	public UISprite	sprite_1;
	public UISprite	sprite_2;
	public UILabel label_name_1;

	public UILabel label_name_2;

	public NumToSprite_CS[] numToSprite_CS;
	private string strStageCurr;

	private BaoXiangModel_CS model;

	private int pingZheng_xiaohao;

	/// <summary>
	/// Decided once at initialization from ConstValue.iPingZhengNum; later changes to that count
	/// have no effect until the node is rebuilt.
	/// </summary>
	private bool isEnterGame_pz = false;

	private int iStarNeed;
	/// <summary>
	/// Layout: [0] first reward id, [1] its count, [2] second item id, [3] its count; this same
	/// array is handed to ConstValue.iStageJiangLi_XunBao on entry.
	/// </summary>
	private int[] iJiangLi = new int[4];

	// Use this for initialization
	void Start () {
	
	}

	public void Init_BaoXiang_Node(StageStar_Node node, BaoXiangModel_CS model)
	{
		strStageCurr = node.strStageStarData[0];
		this.model = model;
		//描述
		label_miaoshu.text = node.strStageStarData[18];
		//关卡需求
		iStarNeed = int.Parse(node.strStageStarData[17]);
		label_1.text = "进入需求: " + iStarNeed + "星";
		//凭证消耗
		int iNum = int.Parse(node.strStageStarData[16]);
		// Example: holding 3 with a cost of 2 shows "3/2" all in green and allows entry; holding 1
		// shows "1/" in green with a red "2" and blocks it.
		if(iNum <= ConstValue.iPingZhengNum)
		{
			isEnterGame_pz = true;
			label_2.text = ConstValue.strColor_green + "凭证消耗: " + 
							ConstValue.iPingZhengNum + "/" + 
							iNum + "[-]";
		}
		else
		{
			isEnterGame_pz = false;
			label_2.text = ConstValue.strColor_green + "凭证消耗: " + 
							ConstValue.iPingZhengNum + "/[-]" +
							ConstValue.strColor_red + iNum + "[-]";
		}
		//奖励 1
		string[] strOne = node.strStageStarData[5].Split(':');
		string[] strRates = node.strStageStarData[6].Split(':');
		// Field 5 holds ':'-separated "id*count" candidates and field 6 their rates at the same
		// positions; for "101*2:102*5", a chosen index of 1 gives id 102 and count 5. The draw
		// happens once here, so the reward shown is the one later granted.
		int selectOne = ConstTools.Get_MoreSelectOne(strRates, strRates.Length);
		string[] arrOne = strOne[selectOne].Split('*');
		int iTemp = int.Parse(arrOne[0]);
		sprite_1.spriteName = GodBLL.publicData.Get_JiangLi_DaoJu_IconName(iTemp);
		string strYuanSuName = GodBLL.publicData.Get_JiangLi_DaoJu_Name_CHN(iTemp);
		if(strYuanSuName.Length > 5)
		{
			label_name_1.text = strYuanSuName.Substring(0, 5);
		}
		else
		{
			label_name_1.text = strYuanSuName;
		}
		numToSprite_CS[0].SetNum_NormalOrder_NoMake(int.Parse(arrOne[1]), NumToSprite_CS.Enum_NumNameType._s);
		iJiangLi[0] = iTemp;
		iJiangLi[1] = int.Parse(arrOne[1]);

		//凭证 2
		strOne = node.strStageStarData[7].Split(':');
		strRates = node.strStageStarData[8].Split(':');
		// The second item is drawn the same way from fields 7 and 8, but it is only stored and
		// never displayed.
		selectOne = ConstTools.Get_MoreSelectOne(strRates, strRates.Length);
		arrOne = strOne[selectOne].Split('*');
		iTemp = int.Parse(arrOne[0]);
		iJiangLi[2] = iTemp;
		iJiangLi[3] = int.Parse(arrOne[1]);
		
		pingZheng_xiaohao = int.Parse(node.strStageStarData[16]);
	}

	/// <summary>
	/// The star check comes first, so a stage that lacks both stars and cost only reports the
	/// missing stars.
	/// </summary>
	public void ClickEnter()
	{
		//星星是否足够进入关卡
		if(iStarNeed > ConstValue.starGetAll)
		{
			Transform tranInstance = MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonYesNo,
			                           "该关卡需要" + iStarNeed + "个星星开启" +
			                           "\n当星星不足时" +
			                           "\n可以重新进行不足三星的关卡",
			                           Click_Go,
			                           null);
			MessageBox.SetMessageBox_2(tranInstance,
			                           MessageBox.Enum_Word_Type.立即前往,
			                           MessageBox.Enum_Word_Type.返回,
			                           MessageBox.Enum_Word_Type.左键背景_1,
			                           MessageBox.Enum_Word_Type.右键背景_1);
		}
		else
		{
			if(isEnterGame_pz)
			{
				// These two globals are set before the delegate check, so they change even when
				// OnEnterGame is null.
				ConstValue.strStageID_XunBao = strStageCurr;
				ConstValue.enumLoadStageMode = Enum_StageMode.寻宝模式;
				
				if(model.OnEnterGame != null)
				{
					// After the delegate runs, the start is reported, the rewards are recorded,
					// the cost is subtracted and the view closes, in that order.
					model.OnEnterGame();
					CountTools.UM_StageStart("Xunbao_" + ConstValue.strStageID_XunBao);
					
					ConstValue.iStageJiangLi_XunBao = iJiangLi;
					
					GodBLL.ins.Change_PingZheng_Save(-pingZheng_xiaohao);
					
					//关闭商店
					model.ClickBack();
					
				}
			}
			else
			{
				Transform tranInstance = MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonYesNo,
				                                                   "你似乎没有足够的[ff0000]关卡凭证[-]" +
				                                                   "\n([ff0000]关卡凭证[-]可在各关卡中获得)",
				                                                   Click_Go,
				                                                   null);
				MessageBox.SetMessageBox_2(tranInstance,
				                           MessageBox.Enum_Word_Type.立即前往,
				                           MessageBox.Enum_Word_Type.返回,
				                           MessageBox.Enum_Word_Type.左键背景_1,
				                           MessageBox.Enum_Word_Type.右键背景_1);
			}
		}
	}

	/// <summary>
	/// This is the first-button callback of both message boxes, and it closes the whole list view.
	/// </summary>
	private void Click_Go()
	{
		model.ClickBack();
	}
}
