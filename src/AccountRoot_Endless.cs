using UnityEngine;

/// <summary>
/// The endless run's results: the distance, kept as the high score when it beats it.
/// </summary>
public class AccountRoot_Endless : MonoBehaviour
{
	public UILabel label_meter;

	public void Set_Account(int meter)
	{
		GodBLL.ins.SaveHighScore(meter);
		label_meter.text = meter + "米";
	}
}
