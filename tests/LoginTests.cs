/*
 * xUnit tests of the daily login calendar, driven through Play. FirstStart starts as a first
 * launch, NewStart restarts from what PlayerPrefs holds, and Run replays named commands such as
 * "OneDayUiRoot Get". They cover when the calendar appears, how its seven days are drawn, what a
 * claim gives and saves, and the repeat and wrap rules.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LoginTests
{
	/// <summary>
	/// A start after the first login, with the main menu open and the saved login day, if any.
	/// </summary>
	private static OneDayUiRoot Open(int day)
	{
		Play.FirstStart();
		// Marks the first login as done so the calendar opens. The first launch itself never opens
		// it.
		PlayerPrefs.SetString("FirstLogin", "Logined");
		if (day > 0)
		{
			// Seeds a saved login with day as the next day to claim. Day 0 skips this and starts
			// fresh at day 1.
			PlayerPrefs.SetString("KeySavedLogin", "1/1/2026");
			PlayerPrefs.SetInt("KeyLoginDays", day);
		}
		// Written out before the restart so NewStart reads these values.
		PlayerPrefs.Save();
		Play.NewStart();
		Play.Run("God LoadMainMenu", "open OneDayUiRoot");
		return Play.Get<OneDayUiRoot>("OneDayUiRoot");
	}

	[Fact]
	public void TheFirstLogin_WritesTheFlagAndShowsNoCalendar_TheNextStartShowsIt()
	{
		Play.FirstStart();
		Play.Run("God LoadMainMenu", "open OneDayUiRoot");
		Assert.Null(Play.Find("OneDayUiRoot"));
		Assert.True(PlayerPrefs.HasKey("FirstLogin"));
		Play.NewStart();
		Assert.False(ConstValue.isFirstLogin);
		Play.Run("God LoadMainMenu", "open OneDayUiRoot");
		Assert.NotNull(Play.Find("OneDayUiRoot"));
	}

	[Fact]
	public void TheCalendar_ShowsSevenDays_ClaimedBeforeTheCurrentOne()
	{
		OneDayUiRoot root = Open(3);
		Transform days = root.objParent.transform;
		Assert.Equal(Enumerable.Range(1, 7).Select(k => "day " + k), Enumerable.Range(0, 7).Select(k => days.GetChild(k).name));
		// Child 4 is day 5.
		Assert.Equal(new Vector3(-110, -55, 0), days.GetChild(4).localPosition);
		Assert.Equal("Icon_XiaoCaiBuDai", root.objDay_icon[1].GetComponent<UISprite>().spriteName);
		Assert.Equal("大财布袋", root.objDay_label[6].text);
		Assert.Equal("2_a", days.GetChild(6).FindChild("num/Sprite num").GetComponent<UISprite>().spriteName);
		// With day 3 current, days 1 and 2 show as claimed, and the frame sits at index 2.
		// iDayCurr counts from 1 while these arrays count from 0.
		Assert.Equal(new[] { true, true, false, false, false, false, false }, root.objDay_yes.Select(o => o.activeSelf));
		Assert.Equal(new[] { false, false, true, false, false, false, false }, root.objKuang.Select(o => o.activeSelf));
		Assert.Equal(3, root.iDayCurr);
	}

	[Fact]
	public void ClaimingADay_GivesItsItem_SavesTheNextDay_AndOkClosesTheCalendar()
	{
		OneDayUiRoot root = Open(0);
		Assert.Equal(1, root.iDayCurr);
		Play.Run("OneDayUiRoot Get");
		Assert.True(root.objDay_yes[0].activeSelf);
		// Claiming day 1 saves 2 as the next day, raises the total to 1 and stores today's date.
		Assert.Equal(2, PlayerPrefs.GetInt("KeyLoginDays"));
		Assert.Equal(1, PlayerPrefs.GetInt("KeyLoginDaysTotal"));
		Assert.Equal(System.DateTime.Now.Date.ToShortDateString(), PlayerPrefs.GetString("KeySavedLogin"));
		Assert.Equal(1, PlayerPrefs.GetInt("KeyItemNum_XiaoCaiBuDai"));
		Assert.Equal("Bonus XiaoCaiBuDai x1 0 登陆奖励", Umeng.GA.Events.Last());
		// The claim also counts as one sign-in. Index 0 is the counter that the mission tests fill
		// with SignInNum.
		Assert.Equal(1, GodBLL.missionData.arrOtherCount[0]);
		MessageBox box = Play.Get<MessageBox>("MessageBox");
		Assert.Equal("获得道具: [ff0000]小财布袋[-] x1\n 效果: 打开得50金币", box.label_text.text);
		Assert.Equal("确定", box.label_yes.text);
		Assert.Equal("UI_anniu_05", box.sprite_yes.spriteName);
		Assert.False(box.sprite_no.gameObject.activeSelf);
		// Confirming the reward box closes the calendar and sets isGeted.
		Play.Run("MessageBox ClickYes");
		Assert.Null(Play.Find("OneDayUiRoot"));
		Assert.True(ConstValue.isGeted);

		// After a restart the saved day 2 is current and can be claimed again, taking the total to
		// 2.
		Play.NewStart();
		Play.Run("God LoadMainMenu", "open OneDayUiRoot");
		Assert.Equal(2, Play.Get<OneDayUiRoot>("OneDayUiRoot").iDayCurr);
		Play.Run("OneDayUiRoot Get");
		Assert.Equal(2, PlayerPrefs.GetInt("KeyLoginDaysTotal"));
	}

	[Fact]
	public void Rules_Day7WrapsToDay1_ASecondClaimOrADayPast7DoesNothing()
	{
		Open(7);
		Play.Run("OneDayUiRoot Get", "MessageBox ClickYes");
		// Claiming day 7 wraps the next day back to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("KeyLoginDays"));
		// A second claim in the same session gives nothing and shows no box.
		Play.Run("open OneDayUiRoot", "OneDayUiRoot Get");
		Assert.Equal(1, PlayerPrefs.GetInt("KeyLoginDaysTotal"));
		Assert.False(MessageBox.isShow);

		Open(8);
		Play.Run("OneDayUiRoot Get");
		// A stored day of 8 is past the calendar, so claiming writes no total.
		Assert.False(PlayerPrefs.HasKey("KeyLoginDaysTotal"));
	}
}
