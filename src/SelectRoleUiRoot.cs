using UnityEngine;

/// <summary>
/// The role screen; strKey holds each RoleType's unlock key.
/// </summary>
public class SelectRoleUiRoot : MonoBehaviour
{
	public static string[] strKey = new string[] {
		"KeyRole_HuoYanShen",
		"KeyRole_GuangHuiShen",
		"KeyRole_TuoShen",
		"KeyRole_ShuiShen",
		"KeyRole_TianShen",
		"KeyRole_HuiHuangDi",
	};
}
