/*
 * Keeps price and billing code tables for twelve purchasable items, all laid out in
 * Enum_PayCodeType order. The static helpers turn a member's name string back into its value, test
 * a value against a fixed group, and look up a price by using the value as an array index.
 */
using UnityEngine;
using dradevan.Tools;

public class SomeCode : MonoBehaviour {

	//应用ID(必须要求的非空字符串，游戏开发者唯一标识，对应从应用平台获取的参数值)
	public const string strAppID = "YOUR_APP_ID";
	//应用密匙(必须要求的非空字符串，对应从应用平台获取的参数值)
	public const string strAppKey = "YOUR_APP_KEY";

	//资费参考表
	public static int[] arrRMB = new int[]{ 12, 10, 2, 8, 20, 8, 10, 15, 1, 18, 15, 5};
	//系统内部计费点
	public static string[] arrMM = new string[]{"YOUR_MM_PAYCODE_01",
												"YOUR_MM_PAYCODE_02",
												"YOUR_MM_PAYCODE_03",
												"YOUR_MM_PAYCODE_04",
												"YOUR_MM_PAYCODE_05",
												"YOUR_MM_PAYCODE_06",
												"YOUR_MM_PAYCODE_07",
												"YOUR_MM_PAYCODE_08",
												"YOUR_MM_PAYCODE_09",
												"YOUR_MM_PAYCODE_10",
												"YOUR_MM_PAYCODE_11",
												"YOUR_MM_PAYCODE_12"};
	//沃商店资费代码
	public static string[] arrWoStore = new string[]{"001",
													 "002",
													 "003",
													 "004",
													 "005",
													 "006",
													 "007",
													 "008",
													 "009",
													 "010",
													 "011",
													 "012"};
	//爱游戏资费代码
	public static string[] arrLoveGame = new string[]{"TOOL1",
													  "TOOL2",
													  "TOOL3",
													  "TOOL4",
													  "TOOL5",
													  "TOOL6",
													  "TOOL7",
													  "TOOL8",
													  "TOOL9",
													  "TOOL10",
													  "TOOL11",
													  "TOOL12"};
	//游戏基地资费代码
	public static string[] arrYXJD = new string[]{"001",
												  "002",
												  "003",
												  "004",
												  "005",
												  "006",
												  "007",
												  "008",
												  "009",
												  "010",
												  "011",
												  "012"};

	/// <summary>
	/// Values 0 to 11 index arrRMB and the four code arrays, which have twelve entries each, so
	/// entry i belongs to the member with value i; None (-1) has no entry.
	/// </summary>
	public enum Enum_PayCodeType :int {
		None = -1,
		冲客满级    	= 0,
		道具满级    	= 1,
		能量瓶       	= 2,
		复活大礼包		= 3,
		冲关大礼包  	= 4,
		购买道具    	= 5,
		终极冲客    	= 6,
		冠军冲客    	= 7,
		体验礼包		= 8,
		理工男礼包		= 9,
		挑战大礼包		= 10,
		碎片礼包		= 11
	};

	/// <summary>
	/// Each check compares against the member's name, so only the exact identifier text matches.
	/// Any other string returns None, and a null argument throws NullReferenceException.
	/// </summary>
	public static SomeCode.Enum_PayCodeType StringCN_To_Enum(string str_CN)
	{
		if(str_CN.Equals(Enum_PayCodeType.冲客满级.ToString()))
		{
			return Enum_PayCodeType.冲客满级;
		}
		if(str_CN.Equals(Enum_PayCodeType.道具满级.ToString()))
		{
			return Enum_PayCodeType.道具满级;
		}
		if(str_CN.Equals(Enum_PayCodeType.能量瓶.ToString()))
		{
			return Enum_PayCodeType.能量瓶;
		}
		if(str_CN.Equals(Enum_PayCodeType.复活大礼包.ToString()))
		{
			return Enum_PayCodeType.复活大礼包;
		}
		if(str_CN.Equals(Enum_PayCodeType.冲关大礼包.ToString()))
		{
			return Enum_PayCodeType.冲关大礼包;
		}
		if(str_CN.Equals(Enum_PayCodeType.购买道具.ToString()))
		{
			return Enum_PayCodeType.购买道具;
		}
		if(str_CN.Equals(Enum_PayCodeType.终极冲客.ToString()))
		{
			return Enum_PayCodeType.终极冲客;
		}
		if(str_CN.Equals(Enum_PayCodeType.冠军冲客.ToString()))
		{
			return Enum_PayCodeType.冠军冲客;
		}
		if(str_CN.Equals(Enum_PayCodeType.体验礼包.ToString()))
		{
			return Enum_PayCodeType.体验礼包;
		}
		if(str_CN.Equals(Enum_PayCodeType.理工男礼包.ToString()))
		{
			return Enum_PayCodeType.理工男礼包;
		}
		if(str_CN.Equals(Enum_PayCodeType.挑战大礼包.ToString()))
		{
			return Enum_PayCodeType.挑战大礼包;
		}
		if(str_CN.Equals(Enum_PayCodeType.碎片礼包.ToString()))
		{
			return Enum_PayCodeType.碎片礼包;
		}
		return Enum_PayCodeType.None;
	}

	public static bool is_SomeCode_in_LiBao(Enum_PayCodeType ID_SomeCode)
	{
		// Exactly these six members return true; None and the other six return false.
		if(ID_SomeCode == Enum_PayCodeType.复活大礼包 ||
		   ID_SomeCode == Enum_PayCodeType.冲关大礼包 ||
		   ID_SomeCode == Enum_PayCodeType.体验礼包 ||
		   ID_SomeCode == Enum_PayCodeType.理工男礼包 ||
		   ID_SomeCode == Enum_PayCodeType.挑战大礼包 ||
		   ID_SomeCode == Enum_PayCodeType.碎片礼包){
			return true;
		}
		return false;
	}

	public static int GetPrice(Enum_PayCodeType type)
	{
		// Guards None, whose value of -1 would make the arrRMB lookup throw
		// IndexOutOfRangeException.
		if(type == Enum_PayCodeType.None){
			return 0;
		}
		// Example: 碎片礼包 has value 11, so arrRMB[11] gives 5; 能量瓶 has value 2 and gives 2. Any cast
		// value above 11 would throw.
		return arrRMB[(int)type];
	}

}
