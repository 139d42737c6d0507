using System;
using dradevan.Define;
using dradevan.Item;

/// <summary>
/// The game's constants and the state that its screens share.
/// </summary>
public static class ConstValue
{
	public const float version = 1.0f;

	public const int iStageCountWash = 24;     //关卡数
	public const int iStage_StarNum = 3;       //每关星星数
	public const int iStage_LenNum = 2;        //评星数据 "编号*评星" 两段
	public const int iStageStar_One = 1;
	public const int iStageStar_Three = 3;

	public const string strColor_green = "[00ff00]";
	public const string strColor_red = "[ff0000]";
	public const string strColor_yellow = "[ffff00]";

	/// <summary>
	/// The stages open on a first start, as "stage#stars" entries.
	/// </summary>
	public const string strUnlockStageStar = "1#0";

	/// <summary>
	/// One row per Enum_RenderSetting: fog on (1), fog RGB, fog start and end, ambient RGB.
	/// </summary>
	public static int[,] arrRenderSetting = new int[,] {
		{0, 0, 0, 0, 0, 0, 255, 255, 255},
		{1, 20, 30, 60, 10, 120, 90, 90, 130},
	};

	public static bool isFirstLogin = true;
	public static bool isGongGao = false;
	public static bool isEndless = false;
	public static bool isTeachModel = true;
	public static bool isTodayRevived = false;
	public static bool isAccountBack = false;
	public static bool isGeted = false;
	public static string strPlayerName = "新宝贝儿";

	public static Enum_StageState[] arrStageState;
	public static int iStageIndex = 1;
	public static int iStageIndexMax = 1;
	public static bool[,] arrStageStar;
	public static int iStarNum = 0;
	public static int starGetAll = 0;

	public static string prefab_StageStar;
	public static string[,] prefab_StageStar_fenjie;
	public static string prefab_StageOtherMission;
	public static string prefab_FirstPassStage;

	public static short[] iStarStage_XianZhi;
	public static int iPingZhengNum = 0;

	public static string strStageID_XunBao;
	public static int[] iStageJiangLi_XunBao;

	/// <summary>
	/// The mode of the stage being loaded: a stage chosen from the stage list is played in 关卡模式;
	/// the treasure hunt sets 寻宝模式.
	/// </summary>
	public static Enum_StageMode enumLoadStageMode = Enum_StageMode.关卡模式;

	public static Enum_StageMode attrStageMode
	{
		get { return enumLoadStageMode; }
		set { enumLoadStageMode = value; }
	}

	public static DateTime timeStart;

	public static void CreatTime()
	{
		timeStart = DateTime.Now;
	}

	public static string GetNameItem(Enum_ItemID item)
	{
		return Text.arrItemName[(int)item];
	}
}
