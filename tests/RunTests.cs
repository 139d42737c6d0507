/*
 * Tests of a running stage: special missions judged from items, actions, skill use and end time;
 * Escape and application-pause handling; the results screens; and the ways back to the menus.
 * Engine.Frame steps one frame of timeScale/60 seconds, so 120 frames at scale 1 make 2 seconds.
 */
using dradevan.Define;
using dradevan.Function;
using dradevan.Item;
using UnityEngine;
using Xunit;
using Teshu = Mission_TeShu_NSNS.Enum_Mission_TeShu_Type;
using Finished = MissionOther_Node_33.Enum_Finshed_Type;

public class RunTests
{
	/// <summary>
	/// A run started from the treasure hunt: its missions are 获得道具 (goal 2) and 基础操作 (limit 20).
	/// </summary>
	private static GodBLL StartRun()
	{
		GodBLL god = Play.FirstStart();
		// Entering the stage spends a voucher, so one is granted first. The pause test grants
		// another before its second run.
		god.Save_PingZheng_Stage(1);
		Play.Run("God LoadMainMenu", "MainMenuRoot ClickBaoXiang", "baoxiang_0 ClickEnter");
		return god;
	}

	private static Finished State(int i)
	{
		return GodBLL.publicData.missionOther[i].enum_finshed_type;
	}

	[Fact]
	public void SpecialMissions_FollowTheRunsItemsAndActions()
	{
		StartRun();
		Mission_TeShu_NSNS teShu = GameMainBLL.ins.mission_TeShu;
		teShu.JudgeMission_TeShu_Complete_GetItem(Teshu.获得道具, Enum_ItemID.XiaoCaiBuDai);
		// 0 of the goal's 2 items leaves the mission at None. 1 makes it in progress and 2
		// completes it.
		Assert.Equal(Finished.None, State(0));
		GodBLL.publicData.ChangeItemNum(Enum_ItemID.XiaoCaiBuDai, 1);
		teShu.JudgeMission_TeShu_Complete_GetItem(Teshu.获得道具, Enum_ItemID.XiaoCaiBuDai);
		Assert.Equal(Finished.进行中, State(0));
		GodBLL.publicData.ChangeItemNum(Enum_ItemID.XiaoCaiBuDai, 1);
		teShu.JudgeMission_TeShu_Complete_GetItem(Teshu.获得道具, Enum_ItemID.XiaoCaiBuDai);
		Assert.Equal(Finished.已完成, State(0));

		// One frame sets PlayerManager.ins before its counters are written.
		Engine.Frame();
		PlayerManager.ins.playerCount.data.arrActionTime[(int)Enum_PlayerAction.Jump] = 20;
		teShu.JudgeMission_TeShu_Complete_Action(Teshu.基础操作, Enum_PlayerAction.Jump);
		Assert.Equal(Finished.进行中, State(1));
		PlayerManager.ins.playerCount.data.arrActionTime[(int)Enum_PlayerAction.Jump] = 21;
		teShu.JudgeMission_TeShu_Complete_Action(Teshu.基础操作, Enum_PlayerAction.Jump);
		// The jump limit is 20: 20 jumps keep the mission in progress and 21 fail it.
		Assert.Equal(Finished.失败, State(1));
	}

	[Fact]
	public void Rules_TheTimedMissionSettlesAtTheEnd_AndEndlessModeIsSkipped()
	{
		GodBLL god = Play.FirstStart();
		ConstValue.iStageIndex = 1;
		god.InitMissionInfo();
		Mission_TeShu_NSNS teShu = new Mission_TeShu_NSNS();
		// The timed mission settles only at the end. 61 seconds fails it and 59 completes it, and
		// 59 is kept as f_time_curr.
		teShu.JudgeMission_TeShu_Complete_Overed(61f);
		Assert.Equal(Finished.失败, State(0));
		Assert.False(teShu.isCompletedALL);

		god.InitMissionInfo();
		ConstValue.isEndless = true;
		// Skill use is not counted in endless mode; three uses outside it complete mission 1.
		teShu.JudgeMission_TeShu_Complete_Gaming(Teshu.使用技能);
		Assert.Equal(0, GodBLL.publicData.missionOther[1].i_num_curr);
		ConstValue.isEndless = false;
		for (int i = 0; i < 3; i++)
		{
			teShu.JudgeMission_TeShu_Complete_Gaming(Teshu.使用技能);
		}
		Assert.Equal(Finished.已完成, State(1));
		teShu.JudgeMission_TeShu_Complete_Overed(59f);
		Assert.Equal(Finished.已完成, State(0));
		Assert.Equal(59f, GodBLL.publicData.missionOther[0].f_time_curr);
		// isCompletedALL is true only once both missions are complete.
		Assert.True(teShu.isCompletedALL);
	}

	[Fact]
	public void EscapeWithThePlatformSdk_PausesTheRun_AndCancelResumesItOnce()
	{
		GodBLL god = StartRun();
		// With AndroidManager open, Escape in a run force-pauses: time 0, timer off, input off,
		// and a quit dialog.
		Play.Run("open AndroidManager", "key Escape");
		Assert.True(GodBLL.isForcePause);
		Assert.True(GodBLL.showQuitMessage);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(Times_CS.Enum_TimeCountType.None, Times_CS.ins.attrCountType);
		Assert.False(GameMainBLL.ins.playerManager.GetPlayerInput());
		Play.Run("key Escape");
		Assert.True(GameMainBLL.bPlayerInput_beforePause);

		// Cancel closes the dialog and restores time 1, input and the ZhengJi timer.
		Play.Run("PlatformExitDialog ClickCancel");
		Assert.Null(Play.Find("PlatformExitDialog"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False(GodBLL.isForcePause);
		Assert.False(GodBLL.showQuitMessage);
		Assert.True(GameMainBLL.ins.playerManager.GetPlayerInput());
		Assert.Equal(Times_CS.Enum_TimeCountType.ZhengJi, Times_CS.ins.attrCountType);
		Time.timeScale = 0.5f;
		// A second cancel with nothing paused leaves the time scale alone, so the resume happens
		// only once.
		god.CancelQuit_SDK();
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void EscapeOutsideARun_StopsTimeUntilCancel_AndIsIgnoredUnderAMessageBox()
	{
		StartRun();
		GodBLL.gameState = Enum_GameState.MainMenu;
		Time.timeScale = 0.5f;
		// Outside a run Escape only stops time, and cancel restores the earlier 0.5.
		Play.Run("open AndroidManager", "key Escape");
		Assert.Equal(0f, Time.timeScale);
		Play.Run("PlatformExitDialog ClickCancel");
		Assert.Equal(0.5f, Time.timeScale);

		// While a message box is showing, Escape opens no dialog and leaves time alone.
		MessageBox.ShowMessageBox(MessageBox.Enum_Type.ButtonOK, "", null, null);
		Play.Run("key Escape");
		Assert.Null(Play.Find("PlatformExitDialog"));
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void EscapeWithoutThePlatformSdk_QuitsAndSavesTheMissions()
	{
		StartRun();
		GodBLL.missionData.AddOtherCount(CollectData.Enum_CountType.SignInNum, 1);
		// Without AndroidManager, Escape quits. Application.Quit saves PlayerPrefs before
		// throwing, which is why the sign-in count survives NewStart.
		Assert.Throws<QuitException>(() => Play.Run("key Escape"));
		Play.NewStart();
		Assert.Equal(1, GodBLL.missionData.arrOtherCount[0]);
	}

	[Fact]
	public void ApplicationPause_PausesTheRunAndTogglesTheGlobalPause_TheNextRunStartsUnpaused()
	{
		GodBLL god = StartRun();
		// The first pause message sets both flags and stops time; a second one clears the global
		// flag.
		Engine.SendToAll("OnApplicationPause");
		Assert.True(GodBLL.isPauseGlobal);
		Assert.True(GodBLL.isPause);
		Assert.Equal(0f, Time.timeScale);
		Engine.SendToAll("OnApplicationPause");
		Assert.False(GodBLL.isPauseGlobal);

		god.Save_PingZheng_Stage(1);
		Play.Run("God QuitToAccountUI", "God OtherViewReturnMianMenu", "MainMenuRoot ClickBaoXiang", "baoxiang_0 ClickEnter");
		Frames(60);
		Engine.SendToAll("OnApplicationPause");
		Frames(60);
		Play.Run("God QuitToAccountUI");
		// 60 frames run, then a pause message, then 60 more. The results show 1秒 because frames do
		// not count while paused.
		Assert.Equal("1秒", Play.Get<GameAccountUiRoot_33>("GameAccountUiRoot_33").label_time.text);
	}

	private static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
		}
	}

	[Fact]
	public void EndOfARun_ShowsResults_RemovesTheGameRoot_AndResetsTime()
	{
		StartRun();
		GodBLL.publicData.missionOther[1] = GodBLL.publicData.list_Mission_Other[2];
		Frames(120);
		float time = GameMainBLL.ins.uiRootBLL.fTimeGame_stage;
		Time.timeScale = 0f;
		// Results reset the time scale to 1 even from 0, remove GameRootBLL, and show 2秒 for 120
		// frames.
		Assert.True(GodBLL.QuitToAccountUI());
		Assert.True(GameRootBLL.ins == null);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("2秒", Play.Get<GameAccountUiRoot_33>("GameAccountUiRoot_33").label_time.text);
		Assert.Equal(Finished.已完成, State(1));
		// The time mission placed in slot 1 takes the run's stage time when results are shown.
		Assert.Equal(time, GodBLL.publicData.missionOther[1].f_time_curr);

		StartRun();
		ConstValue.isEndless = true;
		Engine.Frame();
		PlayerManager.ins.attrSumStraightDis = 500;
		GodBLL.QuitToAccountUI();
		ConstValue.isEndless = false;
		// In endless mode the straight distance is shown in metres and becomes the new high score.
		Assert.Equal("500米", Play.Get<AccountRoot_Endless>("GameAccountUiRoot_Endless_33").label_meter.text);
		Assert.Equal(500, GodBLL.HighMeter);
	}

	[Fact]
	public void TheWayBack_ToStageSelectOrMainMenu_KeepsTheTeaching()
	{
		GodBLL god = Play.FirstStart();
		Play.Run("God LoadMainMenu");
		god.ShowTeach_SpanPanel(Enum_TeachGroup.SelectStage);
		Assert.False(TeachBLL.ins.gameObject.activeSelf);
		// The teaching panel turns active after two frames, not at once.
		Frames(2);
		Assert.True(TeachBLL.ins.gameObject.activeSelf);
		Assert.Equal(Enum_TeachGroup.SelectStage, TeachBLL.ins.eGroup);

		// Going back to the stage list sets iTypeEnterView to 1, drops the main menu and keeps
		// TeachRoot.
		Play.Run("God OtherViewReturnSelectStage");
		Assert.Equal(1, god.iTypeEnterView);
		Assert.Null(Play.Find("MainMenuRoot_33"));
		Assert.NotNull(Play.Find("TeachRoot"));
		Assert.NotNull(Play.Find("NSNSSelectStageRoot_33"));

		Play.Run("God GoToSelectStageUI");
		Assert.True(ConstValue.isAccountBack);
		Assert.Equal(Enum_viewButtom.SelectStage, GodBLL.viewButtom);
		Assert.NotNull(Play.Find("SelectStageRoot"));

		// Returning to the main menu removes SelectStageRoot.
		Play.Run("God OtherViewReturnMianMenu");
		Assert.Null(Play.Find("SelectStageRoot"));
		Assert.NotNull(Play.Find("MainMenuRoot_33"));
		god.Clear_ButtionCS_Mainmenu();
		Assert.Null(Play.Find("MainMenuRoot_33"));

		god.LoadTop_LR(god.objUi.transform, AnchorLT2.Enum_LT_TYPE.None, god.objUi.transform, AnchorRT2.Enum_RT_TYPE.JinBi, god.objUi.transform);
		// The right anchor's coin label is empty right after loading.
		Assert.Equal("", god.anchorRT.label_JinBi.text);
	}
}
