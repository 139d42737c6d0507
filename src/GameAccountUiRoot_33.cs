using UnityEngine;

/// <summary>
/// The results screen: the stage time, and the run's special missions settled with it.
/// </summary>
public class GameAccountUiRoot_33 : MonoBehaviour
{
	public UILabel label_time;

	public void ComputeData(float fTime)
	{
		GameMainBLL.ins.mission_TeShu.JudgeMission_TeShu_Complete_Overed(fTime);
		label_time.text = ((int)fTime) + "秒";
	}
}
