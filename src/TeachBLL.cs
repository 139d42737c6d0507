using UnityEngine;
using dradevan.Define;

/// <summary>
/// The teaching screen, kept across ClearUI. Teach_PreShow loads it hidden, ShowTeach shows a group.
/// </summary>
public class TeachBLL : MonoBehaviour
{
	public static TeachBLL ins = null;

	public Enum_TeachGroup eGroup = Enum_TeachGroup.None;

	public static void Teach_PreShow()
	{
		if (ins == null)
		{
			Transform thiz = ConstTools.NewPrefab(Enum_PrefabName.TeachRoot.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
			ins = thiz.GetComponent<TeachBLL>();
		}
		ins.gameObject.SetActive(false);
	}

	public static void ShowTeach(Enum_TeachGroup eGroup)
	{
		ins.eGroup = eGroup;
		ins.gameObject.SetActive(true);
	}
}
