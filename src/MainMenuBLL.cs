using UnityEngine;

/// <summary>
/// The main menu: its title, the coin bar, and the treasure hunt, whose stage starts the run.
/// </summary>
public class MainMenuBLL : MonoBehaviour
{
	public GameObject objTitle;
	public GameObject objParent_RT;

	void Start()
	{
		GodBLL.ins.LoadTop_LR(null, AnchorLT2.Enum_LT_TYPE.None, objParent_RT.transform, AnchorRT2.Enum_RT_TYPE.JinBi);
	}

	public void StartShowTitle()
	{
		objTitle.SetActive(true);
	}

	public void ClickBaoXiang()
	{
		Transform thiz = ConstTools.NewPrefab(Enum_PrefabName.BaoXiangModel_CS.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
		thiz.GetComponent<BaoXiangModel_CS>().OnEnterGame = EnterGame;
	}

	/// <summary>
	/// Brings up the game root, whose GameMainBLL starts the run.
	/// </summary>
	private void EnterGame()
	{
		if (GodBLL.ins.objGameMainRoot == null)
		{
			GodBLL.ins.LoadRes_SelectStage();
		}
		GameObject root = Instantiate(GodBLL.ins.objGameMainRoot) as GameObject;
		root.GetComponent<GameRootBLL>();
		root.GetComponent<GameMainBLL>();
	}
}
