using dradevan.Function;

/// <summary>
/// One daily mission: finished once its counter in MissionData reaches iGoal. Skipping it costs
/// iJinBi_XiaoHao coins; it rewards iAwardMoney coins and strAwardItem ("0" or "itemID*count").
/// </summary>
public class MissionCondition
{
	public string strName;
	public string strDescription;
	public CollectData.Enum_CountType eCountType;
	public int iGoal;
	public int iJinBi_XiaoHao;
	public int iAwardMoney;
	public string strAwardItem;

	public MissionCondition(string strName, string strDescription, CollectData.Enum_CountType eCountType, int iGoal, int iJinBi_XiaoHao, int iAwardMoney, string strAwardItem)
	{
		this.strName = strName;
		this.strDescription = strDescription;
		this.eCountType = eCountType;
		this.iGoal = iGoal;
		this.iJinBi_XiaoHao = iJinBi_XiaoHao;
		this.iAwardMoney = iAwardMoney;
		this.strAwardItem = strAwardItem;
	}

	public bool attrFinish
	{
		get { return GodBLL.missionData.arrOtherCount[(int)eCountType] >= iGoal; }
	}
}
