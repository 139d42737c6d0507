using UnityEngine;

/// <summary>
/// The right-top bar: the player's coins.
/// </summary>
public class AnchorRT2 : MonoBehaviour
{
	public enum Enum_RT_TYPE
	{
		None,
		JinBi,
	}

	public Enum_RT_TYPE stateScript;
	public UILabel label_JinBi;

	public void DrawJinBi()
	{
		label_JinBi.text = GodBLL.publicData.attrJinBi.ToString();
	}
}
