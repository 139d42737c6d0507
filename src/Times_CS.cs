using UnityEngine;

/// <summary>
/// The run's clock: while it counts, the stage time grows with the game time.
/// </summary>
public class Times_CS : MonoBehaviour
{
	public enum Enum_TimeCountType
	{
		None,
		ZhengJi,
	}

	public static Times_CS ins = null;

	public Enum_TimeCountType attrCountType { get; set; }

	void Awake()
	{
		ins = this;
	}

	void Update()
	{
		if (attrCountType != Enum_TimeCountType.None)
		{
			GameMainBLL.ins.uiRootBLL.fTimeGame_stage += Time.deltaTime;
		}
	}
}
