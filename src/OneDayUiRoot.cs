/*
 * Runs the daily login reward panel. On a first login it only records that fact and destroys
 * itself. Otherwise Start builds one cell for each row of pos from LOGIN_REWARD, marks the days
 * before the current one as claimed and highlights the current day. Get grants the current day's
 * item, advances the saved day counter, stores today's date and shows a message box whose OK
 * button destroys the panel. Once ConstValue.isGeted is set, Get does nothing.
 */
using UnityEngine;
using dradevan.Function;
using dradevan.Tools;
using System;

public class OneDayUiRoot : MonoBehaviour
{
	public GameObject[] objDay_yes;
	public GameObject[] objDay_no;
	public GameObject[] objDay_icon;
	public UILabel[] objDay_label;
	public GameObject[] objKuang;

	public int iDayCurr;
	public GameObject objParent;

	public UITable tabel;
	public UIGrid grid;
	
	public string strKey;

	/// <summary>
	/// Each pair is the local x and y of a day cell: four on the top row and three below. The row
	/// count sets how many days are built.
	/// </summary>
	public static int[,] pos = new int[,]{{-165, 80}, {-55, 80}, {55, 80}, {165, 80}, {-110, -55}, {0, -55}, {110, -55}};
	int len;

	void Start ()
	{
		strKey = Enum_PlayerPrefsKey.KeySavedLogin.ToString ();
		
		if (ConstValue.isFirstLogin) {
			PlayerPrefs.SetString ("FirstLogin", "Logined");
			PlayerPrefs.Save ();
			DestroyMyself ();
			return;
		}

		// The objDay_* and objKuang arrays are filled by index, so each must already have at least
		// pos.GetLength(0) slots.
		GameObject objOne = Resources.Load ("Prefabs/UI/dayLogin_33") as GameObject;
		
		len = pos.GetLength (0);
		for (int k = 0; k < len; k++) {
			GameObject gameObj = Instantiate (objOne, new Vector3 (0, 0, 0), Quaternion.identity) as GameObject;
			gameObj.transform.parent = objParent.transform;
			gameObj.transform.name = "day " + (k + 1);
			
			gameObj.transform.localPosition = new Vector3 (pos[k,0], pos[k,1], 0);
			gameObj.transform.localScale = new Vector3 (1, 1, 1);
			
			objDay_yes [k] = gameObj.transform.FindChild ("ok").gameObject;
			objDay_no [k] = gameObj.transform.FindChild ("no").gameObject;
			objDay_icon [k] = gameObj.transform.FindChild ("Sprite icon").gameObject;
			
			// Each reward is "itemId*count". The id is mapped to an item enum index for the icon
			// and name, and the count picks the number sprite; for example, a count of 3 uses
			// "3_a".
			string[] ss = GodBLL.missionData.LOGIN_REWARD [k].Split ('*');
			int enumIndex = GodBLL.publicData.DaoJu_EnumIndex_To_Int (int.Parse (ss [0]));
			
			UISprite sp = objDay_icon [k].GetComponent<UISprite>();
			sp.spriteName = Text.arrItemIconName [enumIndex];
			
			objDay_label [k] = gameObj.transform.FindChild ("Label 2").gameObject.GetComponent<UILabel> ();
			objDay_label [k].text = Text.arrItemName [enumIndex];
			
			objKuang [k] = gameObj.transform.FindChild ("no/Eff_UI_PublicBiankuang_Chang").gameObject;
			
			UISprite sp2 = gameObj.transform.FindChild ("num/Sprite num").GetComponent<UISprite> ();
			sp2.spriteName = ss[1] + "_a";
		}

		
		// With no saved claim date, the panel starts at day 1 and the running total is reset.
		// Otherwise the saved day counter is used, falling back to 1. The saved date is not
		// compared with today here.
		string strSavedDate = PlayerPrefs.GetString (strKey);
		if (string.IsNullOrEmpty (strSavedDate)) {
			iDayCurr = 1;
			
			GodBLL.LoginDaysTotal = 0;
		} else {
			string strdays = Enum_PlayerPrefsKey.KeyLoginDays.ToString ();
			if (PlayerPrefs.HasKey (strdays)) {
				iDayCurr = PlayerPrefs.GetInt (strdays);
			} else {
				iDayCurr = 1;
			}
		}
		
		for (int k = 0; k < len; k++) {
			// Days before iDayCurr show as claimed. For example, iDayCurr 3 marks cells 0 and 1
			// and highlights cell 2.
			if (k < iDayCurr - 1) {
				objDay_yes [k].SetActive (true);
				objDay_no [k].SetActive (false);
			} else {
				objDay_yes [k].SetActive (false);
				objDay_no [k].SetActive (true);
			}
		}
		
		for (int k = 0; k < len; k++) {
			if (iDayCurr - 1 == k) {
				objKuang [k].SetActive (true);
			} else {
				objKuang [k].SetActive (false);
			}
		}

		grid.Reposition ();
	}

	public void Get ()
	{
		// An out-of-range day or a reward already claimed leaves everything unchanged.
		if (iDayCurr < 1 || iDayCurr > len) 
			return;
		if (ConstValue.isGeted)
			return;

		objDay_yes [iDayCurr - 1].SetActive (true);
		objDay_no [iDayCurr - 1].SetActive (false);
		
		
		// After the last day the counter wraps back to 1. With seven days, claiming day 7 saves 1,
		// while claiming day 4 saves 5.
		if (iDayCurr == len) {
			PlayerPrefs.SetInt (Enum_PlayerPrefsKey.KeyLoginDays.ToString (), 1);
		} else {
			PlayerPrefs.SetInt (Enum_PlayerPrefsKey.KeyLoginDays.ToString (), iDayCurr + 1);
		}
		
		//累积天数
		GodBLL.LoginDaysTotal++;
		PlayerPrefs.SetInt (Enum_PlayerPrefsKey.KeyLoginDaysTotal.ToString (), GodBLL.LoginDaysTotal);
		
		
		string gift = GodBLL.missionData.LOGIN_REWARD [iDayCurr - 1];			
		string[] ss = gift.Split ('*');
		int index = GodBLL.publicData.DaoJu_EnumIndex_To_Int (int.Parse (ss [0]));
		
		dradevan.Item.Enum_ItemID item = (dradevan.Item.Enum_ItemID)index;
		
		string strName = ConstValue.GetNameItem (item);
		int num = int.Parse (ss [1]);
		
		//领取
		string strDate = System.DateTime.Now.Date.ToShortDateString ();
		PlayerPrefs.SetString (strKey, strDate);
		PlayerPrefs.Save ();

		//道具数量变化
		GodBLL.publicData.ChangeItemNum (item, num);
		
		//友盟
		CountTools.UM_OtherJiangLi(item, num, 0, Umeng.GA.BonusSource.登陆奖励);
		
		string strInfo = "获得道具: " + ConstValue.strColor_red + strName + "[-] x" + num + "\n 效果: " + Text.arrItemMiaoShu [index];
		
		//金币
		GodBLL.ins.anchorRT.DrawJinBi ();
		
		GodBLL.missionData.AddOtherCount (CollectData.Enum_CountType.SignInNum, 1);
		
		// The panel stays open until OK is pressed; that handler sets isGeted and destroys the
		// panel.
		Transform trans = MessageBox.ShowMessageBox (MessageBox.Enum_Type.ButtonOK,
        strInfo, OnButtonYesEvent1, null);
		MessageBox.SetMessageBox (trans, MessageBox.Enum_ButtonFlash.None, "确定", string.Empty, "UI_anniu_05", "UI_anniu_05_2", string.Empty, string.Empty);
	}
	
	void OnButtonYesEvent1 ()
	{
		ConstValue.isGeted = true;
		DestroyMyself ();
	}
	
	void Del ()
	{
		ConstValue.isGeted = true;
		DestroyMyself ();
	}
	
	public void DestroyMyself ()
	{
		if (gameObject != null) {
			Destroy (gameObject);
		}
	}
}
