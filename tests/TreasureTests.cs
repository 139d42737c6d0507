/*
 * Opens the treasure-stage list with set voucher and star counts, then checks the rows it builds
 * and each entry outcome: enough of both starts the run, too few stars or vouchers asks through a
 * MessageBox, and back closes the list.
 */
using System.Linq;
using dradevan.Define;
using Xunit;

public class TreasureTests
{
	/// <summary>
	/// Stars are set after the menu loads and before the click, so the list opened by the click
	/// sees that count.
	/// </summary>
	private static BaoXiangModel_CS Open(int vouchers, int stars)
	{
		GodBLL god = Play.FirstStart();
		god.Save_PingZheng_Stage(vouchers);
		Play.Run("God LoadMainMenu");
		ConstValue.starGetAll = stars;
		Play.Run("MainMenuRoot ClickBaoXiang");
		return Play.Get<BaoXiangModel_CS>("BaoXiangModel_CS");
	}

	[Fact]
	public void Opening_ListsTheTreasureStages_WithNeedsAndFirstReward()
	{
		// With 1 voucher and 12 stars, four rows are placed 215 apart starting at y 155. Row 1
		// needs 9 stars and 2 vouchers, so the owned 1 is green and the missing 2 is red; row 0
		// needs only 1 and is all green. Its first reward is one of two items, and the icon
		// follows whichever name was chosen.
		BaoXiangModel_CS model = Open(1, 12);
		Assert.Equal(0f, model.bar.value);
		Assert.Equal(100f - 10, model.panel.drawCallClipRange.w);
		Assert.Equal(new[] { "1_s", "2_s" }, Enumerable.Range(0, 2).Select(i => model.numToSprite.transform.GetChild(i).GetComponent<UISprite>().spriteName));
		Assert.Equal(new float[] { 155, -60, -275, -490 }, Enumerable.Range(0, 4).Select(i => Play.Find("baoxiang_" + i).transform.localPosition.y));
		Assert.Null(Play.Find("baoxiang_4"));
		BaoXiang_Node row = Play.Get<BaoXiang_Node>("baoxiang_1");
		Assert.Equal("深山寻宝", row.label_miaoshu.text);
		Assert.Equal("进入需求: 9星", row.label_1.text);
		Assert.Equal("[00ff00]凭证消耗: 1/[-][ff0000]2[-]", row.label_2.text);
		Assert.Equal("[00ff00]凭证消耗: 1/1[-]", Play.Get<BaoXiang_Node>("baoxiang_0").label_2.text);
		Assert.Contains(row.label_name_1.text, new[] { "小财布袋", "中财布袋" });
		Assert.Equal(row.label_name_1.text == "小财布袋" ? "Icon_XiaoCaiBuDai" : "Icon_ZhongCaiBuDai", row.sprite_1.spriteName);
		Assert.Equal("1_s", row.numToSprite_CS[0].transform.GetChild(0).GetComponent<UISprite>().spriteName);
	}

	[Fact]
	public void EnterWithEnough_StartsTheRunWithTheStagesMissions_AndTakesTheVouchers()
	{
		// Row 0 costs 1 of the 3 vouchers, so 2 remain both in memory and in KeyPingZhengStage;
		// the run uses stage "6" with two missions and logs a start event.
		Open(3, 0);
		Play.Run("baoxiang_0 ClickEnter");
		Assert.True(GameMainBLL.ins != null);
		Assert.True(GameRootBLL.ins != null);
		Assert.Equal(Enum_GameState.Game_Running, GodBLL.gameState);
		Assert.Equal(Enum_StageMode.寻宝模式, ConstValue.attrStageMode);
		Assert.Equal("6", ConstValue.strStageID_XunBao);
		Assert.Equal(new[] { "1", "2" }, GodBLL.publicData.missionOther.Select(m => m.str_MissionId));
		Assert.Equal("StartLevel Xunbao_6", Umeng.GA.Events.Last());
		Assert.Contains(ConstValue.iStageJiangLi_XunBao[0], new[] { 10003, 10002 });
		Assert.Contains(ConstValue.iStageJiangLi_XunBao[2], new[] { 10003, 10001 });
		Assert.Equal(2, ConstValue.iPingZhengNum);
		Assert.Equal(2, UnityEngine.PlayerPrefs.GetInt("KeyPingZhengStage"));
		Assert.Null(Play.Find("BaoXiangModel_CS"));
	}

	[Fact]
	public void EnterShortOfStars_AsksAndItsGoClosesTheList()
	{
		// 8 stars fall short of 9: yes closes the list without starting a run and takes no
		// vouchers.
		Open(5, 8);
		Play.Run("baoxiang_1 ClickEnter");
		MessageBox box = Play.Get<MessageBox>("MessageBox");
		Assert.StartsWith("该关卡需要9个星星开启", box.label_text.text);
		Assert.Equal("立即前往", box.label_yes.text);
		Assert.Equal("返回", box.label_no.text);
		Play.Run("MessageBox ClickYes");
		Assert.Null(Play.Find("BaoXiangModel_CS"));
		Assert.True(GameMainBLL.ins == null);
		Assert.Equal(5, ConstValue.iPingZhengNum);
	}

	[Fact]
	public void EnterShortOfVouchers_AsksAndNoKeepsTheList()
	{
		// 1 voucher falls short of the 2 needed: no closes the box and keeps the list open.
		Open(1, 30);
		Play.Run("baoxiang_1 ClickEnter");
		Assert.Contains("关卡凭证", Play.Get<MessageBox>("MessageBox").label_text.text);
		Play.Run("MessageBox ClickNo");
		Assert.False(MessageBox.isShow);
		Assert.NotNull(Play.Find("BaoXiangModel_CS"));
		Assert.True(GameMainBLL.ins == null);
	}

	[Fact]
	public void Back_ClosesTheList()
	{
		Open(0, 0);
		Play.Run("BaoXiangModel_CS ClickBack");
		Assert.Null(Play.Find("BaoXiangModel_CS"));
	}

	[Fact]
	public void LongItemNames_AreCutToFive()
	{
		Play.FirstStart();
		// Six-character item names are cut to their first five characters.
		Text.arrItemName[1] = "一二三四五六";
		Text.arrItemName[2] = "一二三四五六";
		Play.Run("God LoadMainMenu", "MainMenuRoot ClickBaoXiang");
		Assert.Equal("一二三四五", Play.Get<BaoXiang_Node>("baoxiang_0").label_name_1.text);
	}
}
