/*
 * Drives the shop, ranking-row, floating-coin and pack screens through the Play harness, then
 * asserts on the sprite names, label texts and active flags they leave behind. Tests that need the
 * UI begin with Play.FirstStart, and each purchase path is run twice: first with no billing answer
 * set, then after PlatformSdk.Billing.SetAnswerForTest(true). The static GodBLL.totalPayRMB holds
 * the running charge, so a step that is refused or not needed must leave it unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Returns the sprite name of each child of a number object in child order; for rank 12 the
	/// children read "2_c" then "1_c", and the tests compare that order exactly.
	/// </summary>
	private static string[] Digits(GameObject number)
	{
		return Enumerable.Range(0, number.transform.childCount).Select(i => number.transform.GetChild(i).GetComponent<UISprite>().spriteName).ToArray();
	}

	[Fact]
	public void RankingRows_ShowMedalsOrDigits_AndMarkThePlayersOwnRow()
	{
		Play.FirstStart();
		// The true argument marks this row as the player's own, which turns on objMy and wraps the
		// name and distance in colour tags; the two-digit rank sits at x -125.
		Play.Run("open PaiHangLine", "PaiHangLine InitAndSave 12 小明 350 true 0 1");
		PaiHangLine line = Play.Get<PaiHangLine>("PaiHangLine");
		Assert.Equal(new[] { "2_c", "1_c" }, Digits(line.objNum_paiming));
		Assert.Equal(-125f, line.objNum_paiming.transform.localPosition.x);
		Assert.Equal("[00ff00]小明[-]", line.label_text2.text);
		Assert.Equal("[ffff00]350[-]米", line.label_text3.text);
		Assert.True(line.objMy.activeSelf);
		Assert.False(line.sprite_123.gameObject.activeSelf);

		// The same line object is reused, so this call must clear the own-row marker and colour
		// left by the previous one; a one-digit rank uses "_d" digits at x -135.
		Play.Run("PaiHangLine InitAndSave 7 小红 200 false 0 2");
		Assert.Equal(new[] { "7_d" }, Digits(line.objNum_paiming));
		Assert.Equal(-135f, line.objNum_paiming.transform.localPosition.x);
		Assert.Equal("小红", line.label_text2.text);
		Assert.False(line.objMy.activeSelf);

		// Rank 2 swaps the digit object for the "222" medal sprite and the icon.
		Play.Run("PaiHangLine InitAndSave 2 小刚 900 false 0 3");
		Assert.Equal("222", line.sprite_123.spriteName);
		Assert.True(line.sprite_123.gameObject.activeSelf);
		Assert.True(line.sprite_icon.gameObject.activeSelf);
		Assert.False(line.objNum_paiming.activeSelf);
	}

	[Fact]
	public void RankingLines_SortByDistance_ShortestFirst()
	{
		// Each line is built from a "name,distance" string; Sort relies on MiniPaiHangLine's own
		// comparison putting the smallest iMeterBest first.
		List<MiniPaiHangLine> lines = new[] { "a,300", "b,100", "c,200" }.Select(s => { MiniPaiHangLine l = new MiniPaiHangLine(); l.Init(s, false); return l; }).ToList();
		lines.Sort();
		Assert.Equal(new[] { 100, 200, 300 }, lines.Select(l => l.iMeterBest));
	}

	[Fact]
	public void TheCoinLabel_ShowsTheSignAndAmount_FloatsUp_ThenHides()
	{
		Play.FirstStart();
		Play.Run("open MoveLabel_CS");
		MoveLabel_CS label = Play.Get<MoveLabel_CS>("MoveLabel_CS");
		// A positive amount shows obj_add, and one Engine.Frame is enough for the label to reach y
		// 200 and hide itself.
		label.MoveLabel_start(25);
		Assert.True(label.obj_add.activeSelf);
		Assert.False(label.obj_low.activeSelf);
		Assert.Equal(new[] { "2_s", "5_s" }, Digits(label.numToSprite_CS.gameObject));
		Engine.Frame();
		Assert.Equal(200f, label.transform.localPosition.y);
		Assert.False(label.gameObject.activeSelf);

		// Zero counts as the minus side, and -25 shows the same digits as 25, so only the sign
		// object carries the sign.
		label.MoveLabel_start(0);
		Assert.True(label.obj_low.activeSelf);
		label.MoveLabel_start(-25);
		Assert.False(label.obj_add.activeSelf);
		Assert.Equal(new[] { "2_s", "5_s" }, Digits(label.numToSprite_CS.gameObject));
	}

	[Fact]
	public void OneKeyMaxLevel_IsRefusedUnpaid_PaidItMaxesTheLevel_AtMaxNothingIsAsked()
	{
		GodBLL god = Play.FirstStart();
		god.UnlockTheRole(RoleData.NSNS_FormType.ZhongJi);
		object[] shown = null;
		god.OnOneKeyFull_ChongKe = (level, l1, r1, l2, r2) => shown = new object[] { level, l1, r1, l2, r2 };
		// No billing answer is set yet, so the call is refused: the level stays 1, the callback is
		// never invoked and nothing is charged.
		god.ChongkeOneKeyFull();
		Assert.Equal(1, GodBLL.NSNS_formData[1].level);
		Assert.Null(shown);
		Assert.Equal(0, GodBLL.totalPayRMB);

		PlatformSdk.Billing.SetAnswerForTest(true);
		// Once billing answers yes, the callback gets level 5 and four strings, the level persists
		// into a new RoleData, and 12 is charged.
		god.ChongkeOneKeyFull();
		Assert.Equal(new object[] { 5, "9", "7", "6", "8" }, shown);
		Assert.Equal(5, new RoleData(RoleData.NSNS_FormType.ZhongJi).level);
		Assert.Equal(12, GodBLL.totalPayRMB);
		// Already at the maximum, a third call charges nothing more.
		god.ChongkeOneKeyFull();
		Assert.Equal(12, GodBLL.totalPayRMB);
	}

	[Fact]
	public void PayCodes_NamesPricesAndPacks()
	{
		// A name with no matching pay code maps to None, whose price is 0.
		Assert.Equal(SomeCode.Enum_PayCodeType.能量瓶, SomeCode.StringCN_To_Enum("能量瓶"));
		Assert.Equal(SomeCode.Enum_PayCodeType.None, SomeCode.StringCN_To_Enum("金币"));
		Assert.Equal(0, SomeCode.GetPrice(SomeCode.Enum_PayCodeType.None));
		Assert.Equal(2, SomeCode.GetPrice(SomeCode.Enum_PayCodeType.能量瓶));
		// Exactly six pay-code values count as pack codes; 终极冲客 is not among them.
		Assert.Equal(6, System.Enum.GetValues(typeof(SomeCode.Enum_PayCodeType)).Cast<SomeCode.Enum_PayCodeType>().Count(SomeCode.is_SomeCode_in_LiBao));
		Assert.False(SomeCode.is_SomeCode_in_LiBao(SomeCode.Enum_PayCodeType.终极冲客));
	}

	[Fact]
	public void TheActivationCodePack_OpensAndIsBoughtThroughBilling()
	{
		GodBLL god = Play.FirstStart();
		god.GetJiHuoMaLiBao();
		LiBaoRoot pack = Play.Get<LiBaoRoot>("DaoJuUiRoot_LiBao_33");
		Assert.Equal("体验礼包", pack.label_name.text);
		Assert.Equal("1元", pack.label_price.text);
		// Without a billing answer the click leaves the pack open; after a yes it closes and 1 is
		// charged.
		Play.Run("DaoJuUiRoot_LiBao_33 ClickBuy");
		Assert.NotNull(Play.Find("DaoJuUiRoot_LiBao_33"));
		PlatformSdk.Billing.SetAnswerForTest(true);
		Play.Run("DaoJuUiRoot_LiBao_33 ClickBuy");
		Assert.Null(Play.Find("DaoJuUiRoot_LiBao_33"));
		Assert.Equal(1, GodBLL.totalPayRMB);
	}
}
