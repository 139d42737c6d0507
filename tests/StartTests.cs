/*
 * Follows a first start through the role choice to the main menu, then a later start whose saved
 * version is older than the current one. The first start saves the version, loads its tables and
 * stage settings, and shows only the role-selection root under objUi.
 */
using System.Linq;
using dradevan.Define;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartAsksForARole_ThenTheMainMenuShowsCoins_LaterStartsOpenItWithTheSave()
	{
		GodBLL god = Play.FirstStart();
		Assert.Equal(ConstValue.version, PlayerPrefs.GetFloat("KeyVersion"));
		Assert.Equal(24, GodBLL.publicData.List_JiangLi_Stage.Count);
		Assert.Equal(4, GodBLL.publicData.list_Mission_Other.Count);
		Assert.Equal("小财布袋", Text.arrItemName[2]);
		Assert.All(ConstValue.arrStageState.Take(5), s => Assert.Equal(Enum_StageState.Open, s));
		Assert.StartsWith("1*9,2*0,", ConstValue.prefab_StageStar);
		Assert.Equal(9, ConstValue.iStarStage_XianZhi[11]);
		Assert.Equal(5, GodBLL.NSNS_formData[1].levelMax);
		Assert.NotNull(Play.Find("AdjustData"));
		Assert.Equal("FirstSelectRoleUiRoot_33", god.objUi.transform.GetChild(0).name);

		// Picking a role closes the selection root and shows the main menu with a coin label of 0.
		Play.Run("FirstSelectRoleUiRoot_33 ClickRole NvHai");
		Assert.Null(Play.Find("FirstSelectRoleUiRoot_33"));
		Assert.True(god.mainmenu.objTitle.activeSelf);
		Assert.Equal("0", god.anchorRT.label_JinBi.text);

		GodBLL.publicData.JinBi_Add(30);
		// A saved version below the current one makes the next start set isGongGao, while the
		// chosen role and the 30 coins carry over.
		PlayerPrefs.SetFloat("KeyVersion", 0.5f);
		PlayerPrefs.Save();
		god = Play.NewStart();
		Assert.True(ConstValue.isGongGao);
		Assert.Equal(RoleData.NSNS_RoleType.NvHai, GodBLL.roleType_NSNS);
		Assert.Equal(1, god.objUi.transform.childCount);
		Assert.Equal("MainMenuRoot_33", god.objUi.transform.GetChild(0).name);
		Assert.Equal("30", god.anchorRT.label_JinBi.text);
	}
}
