using UnityEngine;

namespace GameRanking.Pack
{
	/// <summary>
	/// Offers a gift pack where a screen asks for one.
	/// </summary>
	public class LiBaoPushBLL
	{
		public enum Enum_ViewType
		{
			任务,
		}

		public void StartPush(Enum_ViewType eView)
		{
			Transform thiz = ConstTools.NewPrefab(Enum_PrefabName.DaoJuUiRoot_LiBao_33.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
			thiz.GetComponent<LiBaoRoot>().Init((int)eView);
		}
	}
}
