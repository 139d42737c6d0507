/*
 * Tests of the three-slot mission panel, whose rows are named Mission_Node_33_ plus the slot. A
 * row can be skipped for coins (ClickOver_SDK), claimed once finished (ClickOver_JiangLi), or
 * followed to the stage list (ClickGo). A cleared slot moves on to its next mission. Each slot's
 * mission index is saved comma-separated in KeyMissionOrder and read back on a new start.
 */
using System.Linq;
using dradevan.Function;
using UnityEngine;
using Xunit;

public class MissionTests
{
	private static MissionView_New Open(int coins)
	{
		Play.FirstStart();
		// Coins are added before the panel opens so the coin label and cost colours reflect them.
		GodBLL.publicData.JinBi_Add(coins);
		Play.Run("God LoadMainMenu", "open MissionView_New");
		return Play.Get<MissionView_New>("MissionView_New");
	}

	private static MissionNode_New Row(int i)
	{
		return Play.Get<MissionNode_New>("Mission_Node_33_" + i);
	}

	[Fact]
	public void Opening_ShowsTheThreeMissions_WithRewardsAndCostColours()
	{
		MissionView_New view = Open(150);
		Assert.Equal("150", view.objParent_RT.transform.GetChild(0).GetComponent<AnchorRT2>().label_JinBi.text);
		// Rows stack down from y 230 in steps of 290.
		Assert.Equal(new float[] { 230, -60, -350 }, Enumerable.Range(0, 3).Select(i => Row(i).transform.localPosition.y));
		Assert.Equal("每日签到", Row(0).label_name.text);
		Assert.Equal("累计签到1天  (0/1)", Row(0).label_miaoshu.text);
		Assert.Equal("金币*[ffff00]200[-]", Row(0).label_jinbi.text);
		// A cost shows green when the coins cover it and red when not. With 150 coins, slot 0's
		// 100 is green and slot 1's 200 is red.
		Assert.Equal("消耗:[00ff00]100[-]金币", Row(0).label_xiaohao.text);
		Assert.Equal("消耗:[ff0000]200[-]金币", Row(1).label_xiaohao.text);
		Assert.Equal("中财布袋*[ffff00]1[-]", Row(1).label_jinbi_new[1].text);
		Assert.Equal("Icon_ZhongCaiBuDai", Row(1).icon.spriteName);
		Assert.True(Row(1).objIconLabel[0].activeSelf);
		// objKey3 only shows for a finished mission, as the claim test shows.
		Assert.False(Row(1).objKey3.activeSelf);
	}

	[Fact]
	public void SkipWithCoins_PaysRewardsAndPutsTheSlotsNextMission_KeptForANewStart()
	{
		Open(700);
		Assert.Equal("消耗:[ff0000]800[-]金币", Row(2).label_xiaohao.text);
		Play.Run("Mission_Node_33_1 ClickOver_SDK");
		// Skipping slot 1 costs 200 and pays its 300 coins and one ZhongCaiBuDai: 700 - 200 + 300
		// = 800.
		Assert.Equal(700 - 200 + 300, GodBLL.publicData.attrJinBi);
		Assert.Equal("800", GodBLL.ins.anchorRT.label_JinBi.text);
		// Slot 2's 800 cost turns green because the balance is now exactly 800.
		Assert.Equal("消耗:[00ff00]800[-]金币", Row(2).label_xiaohao.text);
		Assert.Equal(1, PlayerPrefs.GetInt("KeyItemNum_ZhongCaiBuDai"));
		Assert.Contains("Buy 跳过任务 x1 200", Umeng.GA.Events);
		Assert.Contains("Bonus ZhongCaiBuDai x1 0 任务奖励", Umeng.GA.Events);
		// The purchase is logged first and the coin bonus last.
		Assert.Equal("Bonus coin 300 任务奖励", Umeng.GA.Events.Last());
		MissionNode_New next = Row(1);
		Assert.Equal("坚持登录", next.label_name.text);
		Assert.Equal(-60f, next.transform.localPosition.y);
		Assert.Equal(new Vector3(1, 1, 0), next.tp.to);
		// Only slot 1 advanced, from mission index 0 to 1.
		Assert.Equal("0,1,0", PlayerPrefs.GetString("KeyMissionOrder"));

		Play.NewStart();
		Play.Run("open MissionView_New");
		Assert.Equal("坚持登录", Row(1).label_name.text);
	}

	[Fact]
	public void SkipWithoutCoins_AsksToBuy_AndYesPushesTheGiftPack()
	{
		Open(50);
		Play.Run("Mission_Node_33_0 ClickOver_SDK");
		MessageBox box = Play.Get<MessageBox>("MessageBox");
		// With 50 coins the 100 cost cannot be paid, so a yes/no box offers to buy instead and no
		// coins are taken.
		Assert.True(MessageBox.isShow);
		Assert.Equal("是", box.label_yes.text);
		Assert.Equal("否_灰色", box.label_no.text);
		Assert.Equal(50, GodBLL.publicData.attrJinBi);

		// Yes opens the 冲关大礼包 pack. Buying it leaves totalPayRMB at 0 and slot 0's mission
		// unchanged.
		Play.Run("MessageBox ClickYes", "DaoJuUiRoot_LiBao_33 ClickBuy");
		Assert.False(MessageBox.isShow);
		Assert.Equal("冲关大礼包", Play.Get<LiBaoRoot>("DaoJuUiRoot_LiBao_33").label_name.text);
		Assert.Equal(0, GodBLL.totalPayRMB);
		Assert.Equal("每日签到", Row(0).label_name.text);
	}

	[Fact]
	public void ClaimingAFinishedMission_PaysWithoutCost()
	{
		Play.FirstStart();
		// One counted sign-in meets slot 0's 1-day goal, so the row shows objKey3 and hides its
		// cost.
		GodBLL.missionData.AddOtherCount(CollectData.Enum_CountType.SignInNum, 1);
		Play.Run("God LoadMainMenu", "open MissionView_New");
		Assert.True(Row(0).objKey3.activeSelf);
		Assert.False(Row(0).label_xiaohao.gameObject.activeSelf);
		Assert.Equal("累计签到1天  (1/1)", Row(0).label_miaoshu.text);
		// A finished mission pays its 200 coins with nothing spent and moves on to 签到达人.
		Play.Run("Mission_Node_33_0 ClickOver_JiangLi");
		Assert.Equal(200, GodBLL.publicData.attrJinBi);
		Assert.Equal("签到达人", Row(0).label_name.text);
	}

	[Fact]
	public void PastTheSlotsLastMission_TheSlotStaysEmpty()
	{
		Open(800);
		// Index 1 is past slot 2's last mission, so its row is removed rather than replaced.
		Play.Run("Mission_Node_33_2 ClickOver_SDK");
		Assert.Null(Play.Find("Mission_Node_33_2"));
		Assert.Equal("0,0,1", PlayerPrefs.GetString("KeyMissionOrder"));
		Play.NewStart();
		Play.Run("open MissionView_New");
		MissionView_New view = Play.Get<MissionView_New>("MissionView_New");
		Assert.Null(Play.Find("Mission_Node_33_2"));
		// After a restart only two rows are built, and RefreshNewMission reports false for the
		// empty slot.
		Assert.Equal(2, view.objParent.transform.childCount);
		Assert.False(view.RefreshNewMission(2));
	}

	[Fact]
	public void Go_OpensTheStageList_AndMain_GoesBackToTheMenu()
	{
		Open(0);
		// Go closes the panel and opens the NSNS stage list. ClickMain then returns to the main
		// menu.
		Play.Run("Mission_Node_33_0 ClickGo");
		Assert.Null(Play.Find("MissionView_New"));
		Assert.NotNull(Play.Find("NSNSSelectStageRoot_33"));
		Play.Run("open MissionView_New", "MissionView_New ClickMain");
		Assert.Null(Play.Find("MissionView_New"));
		Assert.Equal("MainMenuRoot_33", GodBLL.ins.mainmenu.transform.parent.name);
	}
}
