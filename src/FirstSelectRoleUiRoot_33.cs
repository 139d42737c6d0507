using UnityEngine;

/// <summary>
/// The first start's role screen: the role chosen is kept for every later start, which opens the
/// main menu at once.
/// </summary>
public class FirstSelectRoleUiRoot_33 : MonoBehaviour
{
	public void ClickRole(RoleData.NSNS_RoleType eRole)
	{
		GodBLL.roleType_NSNS = eRole;
		PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeySelectRoleFirst.ToString(), (int)eRole);
		PlayerPrefs.Save();
		Destroy(gameObject);
		GodBLL.ins.LoadMainMenu();
	}
}
