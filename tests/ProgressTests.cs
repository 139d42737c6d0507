/*
 * Tests of GodBLL's saved progress: stage open states and star bits, per-stage ratings,
 * extra-mission claims, first-pass rewards, vouchers (PingZheng), the endless high score, role
 * unlocks and levels, the role display model, and small settings. Most follow the same pattern:
 * change a value, save, Play.NewStart, then check it came back from PlayerPrefs.
 */
using dradevan.Define;
using UnityEngine;
using Xunit;

public class ProgressTests
{
	[Fact]
	public void StageOpenStateAndStarBits_SurviveANewStart()
	{
		GodBLL god = Play.FirstStart();
		// Only the listed stage is saved open; the first five are open in memory only.
		Assert.StartsWith("1,0,0,0,0,0,", PlayerPrefs.GetString("keyArrStageState"));
		Assert.Equal(Enum_StageState.Open, ConstValue.arrStageState[4]);
		Assert.Equal(Enum_StageState.Close, ConstValue.arrStageState[5]);
		// Opening index 9 and saving writes the whole list, so stage 10 is open after the restart.
		ConstValue.arrStageState[9] = Enum_StageState.Open;
		god.SaveStageState();
		// Bits are indexed [stage, star]. Two set bits make starGetAll 2 after SaveStageStar.
		ConstValue.arrStageStar[0, 0] = true;
		ConstValue.arrStageStar[2, 1] = true;
		GodBLL.SaveStageStar();
		Assert.Equal(2, ConstValue.starGetAll);

		Play.NewStart();
		Assert.Equal(Enum_StageState.Open, ConstValue.arrStageState[9]);
		// Index 3 was saved closed, so its Open comes from the in-memory opening on start.
		Assert.Equal(Enum_StageState.Open, ConstValue.arrStageState[3]);
		Assert.Equal(Enum_StageState.Close, ConstValue.arrStageState[5]);
		Assert.True(ConstValue.arrStageStar[2, 1]);
		// Only the set bit comes back; the other bits of stage 3 stay false.
		Assert.False(ConstValue.arrStageStar[2, 0]);
	}

	[Fact]
	public void Ratings_UnlockTheNextStage_SumStars_AndSurviveANewStart()
	{
		GodBLL god = Play.FirstStart();
		// Rating stage 1 with 3 stars makes stage 2 read 9, the value for a stage reached but not
		// yet rated. Stage 4, not reached, reads 0.
		god.SavePrefab_StageStar(1, 3);
		Assert.Equal(3, god.GetPrefab_StageStar(1));
		Assert.Equal(9, god.GetPrefab_StageStar(2));
		god.SavePrefab_StageStar(2, 2);
		// A lower rating replaces the earlier one (3 becomes 1) and leaves stage 2's 2 alone, so
		// the sum is 1 + 2 = 3.
		god.SavePrefab_StageStar(1, 1);
		Assert.Equal(2, god.GetPrefab_StageStar(2));
		Assert.Equal(9, god.GetPrefab_StageStar(3));
		Assert.Equal(0, god.GetPrefab_StageStar(4));
		god.GetAllStageStarNum();
		Assert.Equal(3, ConstValue.starGetAll);
		Assert.Equal(2, god.GetAllStageStarNum_From(1, 2));

		ConstValue.iStageIndex = 2;
		ConstValue.iStageIndexMax = 2;
		NSNSSelectStageRoot_Dynamic.bJustFinish = false;
		// Finishing stage 2 while it is the furthest reached moves both the current and the max
		// index to 3 and sets bJustFinish.
		god.SaveStageInfo();
		Assert.Equal(3, ConstValue.iStageIndexMax);
		Assert.Equal(3, ConstValue.iStageIndex);
		Assert.True(NSNSSelectStageRoot_Dynamic.bJustFinish);
		Assert.Equal(3, ConstValue.starGetAll);

		Play.NewStart();
		Assert.Equal(3, ConstValue.iStageIndex);
		Assert.Equal(3, ConstValue.iStageIndexMax);
		Assert.Equal(2, god.GetPrefab_StageStar(2));
	}

	[Fact]
	public void StageRules_Bounds_TheLastStageCap_AndOnlyStageModesSaveProgress()
	{
		GodBLL god = Play.FirstStart();
		// Stages run from 1 to 24, so 0 and 25 give -1.
		Assert.Equal(-1, god.GetPrefab_StageStar(0));
		Assert.Equal(-1, god.GetPrefab_StageStar(25));
		Assert.Equal(-1, god.Get_FristEnterStage_JiangLi(25));
		Assert.False(god.Get_OtherMission_Stage(0));
		god.Save_OtherMission_Stage(25, 1);
		// An out-of-range stage writes nothing, not even the key.
		Assert.False(PlayerPrefs.HasKey("KeyOtherMissionStage"));

		ConstValue.iStageIndex = 24;
		ConstValue.iStageIndexMax = 24;
		// At 24, the last stage, saving does not move past it.
		god.SaveStageInfo();
		Assert.Equal(24, ConstValue.iStageIndexMax);
		Assert.Equal(24, ConstValue.iStageIndex);

		ConstValue.iStageIndex = 3;
		ConstValue.enumLoadStageMode = Enum_StageMode.寻宝模式;
		god.SaveStageInfo();
		// In treasure-hunt and endless modes saving leaves keyStage at 24 although iStageIndex is
		// 3.
		Assert.Equal(24, PlayerPrefs.GetInt("keyStage"));
		ConstValue.enumLoadStageMode = Enum_StageMode.无尽模式;
		god.SaveStageInfo();
		Assert.Equal(24, PlayerPrefs.GetInt("keyStage"));
	}

	[Fact]
	public void ExtraMissionClaimsAndFirstPassRewards_AreKeptPerStage()
	{
		GodBLL god = Play.FirstStart();
		Assert.False(god.Get_OtherMission_Stage(3));
		god.Save_OtherMission_Stage(3, 1);
		god.Save_FristPassStage_JiangLi(5);
		Play.NewStart();
		// Claims are kept per stage, so stage 4 stays unclaimed and stage 6's reward reads 0.
		Assert.True(god.Get_OtherMission_Stage(3));
		Assert.False(god.Get_OtherMission_Stage(4));
		Assert.Equal(1, god.Get_FristEnterStage_JiangLi(5));
		Assert.Equal(0, god.Get_FristEnterStage_JiangLi(6));
	}

	[Fact]
	public void ExtraMissionsOfAStage_ComeFromItsRow()
	{
		GodBLL god = Play.FirstStart();
		ConstValue.iStageIndex = 1;
		// The 5 planted on list entry 2 does not carry into the stage's first mission, which
		// starts at 0.
		GodBLL.publicData.list_Mission_Other[2].i_num_curr = 5;
		god.InitMissionInfo();
		Assert.Equal("3", GodBLL.publicData.missionOther[0].str_MissionId);
		Assert.Equal("4", GodBLL.publicData.missionOther[1].str_MissionId);
		Assert.Equal(0, GodBLL.publicData.missionOther[0].i_num_curr);
	}

	[Fact]
	public void Vouchers_AddUp_ChangeFromTheSavedCount_AndSurviveANewStart()
	{
		GodBLL god = Play.FirstStart();
		Assert.Equal(0, ConstValue.iPingZhengNum);
		god.Save_PingZheng_Stage(5);
		god.Change_PingZheng_Save(-2);
		// Vouchers add to the count: 0 + 5 - 2 = 3.
		Assert.Equal(3, ConstValue.iPingZhengNum);
		PlayerPrefs.SetInt("KeyPingZhengStage", 10);
		// The change starts from the saved value, not the one in memory: 10 in PlayerPrefs plus 1
		// gives 11 after the restart.
		god.Change_PingZheng_Save(1);
		Play.NewStart();
		Assert.Equal(11, ConstValue.iPingZhengNum);
	}

	[Fact]
	public void HighScore_IsKeptOnlyWhenStrictlyHigher()
	{
		GodBLL god = Play.FirstStart();
		// A first start already writes the high-score key.
		Assert.True(PlayerPrefs.HasKey("KeyEndlessHighScore"));
		god.SaveHighScore(100);
		Assert.True(GodBLL.isHighMeter);
		god.SaveHighScore(100);
		// An equal score is not a new high. 99 is not kept either, so 100 survives the restart.
		Assert.False(GodBLL.isHighMeter);
		god.SaveHighScore(99);
		Play.NewStart();
		Assert.Equal(100, GodBLL.HighMeter);
		Assert.False(GodBLL.isHighMeter);
	}

	[Fact]
	public void Roles_UnlockLevelsAndActivityLevels()
	{
		GodBLL god = Play.FirstStart();
		// EnumLength stands for no form chosen, and its level reads 0.
		Assert.Equal(RoleData.NSNS_FormType.EnumLength, GodBLL.formType_NSNS);
		Assert.Equal(0, GodBLL.GetChongkeLevel());
		GodBLL.formType_NSNS = RoleData.NSNS_FormType.ZhongJi;
		Assert.Equal(3, GodBLL.GetChongkeLevel());
		GodBLL.formType_NSNS = RoleData.NSNS_FormType.GuanJun;
		Assert.Equal(0, GodBLL.GetChongkeLevel());
		Assert.False(GodBLL.IsHaveChongKe());

		GodBLL.formType_NSNS = RoleData.NSNS_FormType.EnumLength;
		god.UnlockTheRole(RoleData.NSNS_FormType.ZhongJi);
		god.UnlockTheRole(RoleData.NSNS_FormType.GuanJun);
		// Unlocking sets the form only when none is chosen, so ZhongJi, unlocked first, stays
		// chosen after GuanJun.
		Assert.Equal(RoleData.NSNS_FormType.ZhongJi, GodBLL.formType_NSNS);
		Assert.True(GodBLL.IsHaveChongKe(RoleData.NSNS_FormType.GuanJun));
		Assert.True(GodBLL.IsHaveChongKe());
		// Index 1 is ZhongJi's data (enum value 1), so saving level 4 changes the chosen form's
		// level.
		GodBLL.NSNS_formData[1].level = 4;
		GodBLL.NSNS_formData[1].Save();
		Assert.Equal(4, GodBLL.GetChongkeLevel());

		Assert.False(god.IsUnlockRole(RoleData.RoleType.TuoShen));
		// TuoShen, role 2, counts as unlocked once its strKey entry holds "1".
		PlayerPrefs.SetString(SelectRoleUiRoot.strKey[2], "1");
		Assert.True(god.IsUnlockRole(RoleData.RoleType.TuoShen));
		Assert.Equal(4, GodBLL.GetTypeName(RoleData.RoleType.TianShen));
		Assert.Equal(RoleData.RoleType.ShuiShen, GodBLL.GetTypeName(3));
		// The model index of TianShen is 1, not its enum value 4.
		Assert.Equal(1, GodBLL.GetModelIndex(RoleData.RoleType.TianShen));

		Play.NewStart();
		// After the restart the form is picked again as ZhongJi with its saved level 4.
		GodBLL.ResetFormType();
		Assert.Equal(RoleData.NSNS_FormType.ZhongJi, GodBLL.formType_NSNS);
		Assert.Equal(4, GodBLL.GetChongkeLevel());
	}

	[Fact]
	public void RoleModel_IsLoadedUnderResForDisplayOnly()
	{
		GodBLL god = Play.FirstStart();
		god.LoadRes_Role((int)RoleData.NSNS_FormType.ZhongJi);
		GameObject model = god.objRes.transform.GetChild(0).gameObject;
		Assert.Equal("Role_ZhongJi(Clone)", model.name);
		Assert.Equal("PlayerJieLi", model.tag);
		Rigidbody body = model.GetComponent<Rigidbody>();
		Assert.False(body.useGravity);
		// 63 is all six freeze flags added up: 1+2+4+8+16+32.
		Assert.Equal((RigidbodyConstraints)63, body.constraints);
		Assert.False(model.GetComponent<PlayerCamera>().enabled);
		Assert.False(model.GetComponent<PlayerMaterial>().enabled);
		PlayerManager player = model.GetComponent<PlayerManager>();
		Assert.False(player.enabled);
		Assert.False(player.isLoadInGame);
		Engine.Frame();
		// With its scripts disabled, the display model is never taken as the run's PlayerManager,
		// even after a frame.
		Assert.True(PlayerManager.ins == null);
	}

	[Fact]
	public void SmallSaves_QualityLoginDaysPaidTotal_ItemGroups_AndRenderSettings()
	{
		GodBLL god = Play.FirstStart();
		// Setting quality needs no separate save to survive the restart.
		GodBLL.quality = Enum_Quality.Low;
		PlayerPrefs.SetInt("KeyLoginDaysTotal", 4);
		PlayerPrefs.SetInt("KeyTotolPayRMB", 12);
		PlayerPrefs.Save();
		Play.NewStart();
		Assert.Equal(Enum_Quality.Low, GodBLL.quality);
		Assert.Equal(4, GodBLL.LoginDaysTotal);
		Assert.Equal(12, GodBLL.totalPayRMB);

		ItemGroupData first = new ItemGroupData { isUsed = true };
		GodBLL.AddItemGroupData("group", first);
		// Adding under an existing name keeps the first entry.
		GodBLL.AddItemGroupData("group", new ItemGroupData());
		Assert.Same(first, GodBLL.GetItemGroupData("group"));
		Assert.Null(GodBLL.GetItemGroupData("none"));
		// The reset clears isUsed on stored groups.
		GodBLL.ResetItemGroupDataState();
		Assert.False(first.isUsed);

		// Each setting copies its fog and light values into RenderSettings: Night turns fog on and
		// Day turns it off.
		GodBLL.SetRenderSetting(Enum_RenderSetting.Night);
		Assert.True(RenderSettings.fog);
		Assert.Equal(20 / 255f, RenderSettings.fogColor.r);
		Assert.Equal(120f, RenderSettings.fogEndDistance);
		Assert.Equal(90 / 255f, RenderSettings.ambientLight.g);
		GodBLL.SetRenderSetting(Enum_RenderSetting.Day);
		Assert.False(RenderSettings.fog);
		Assert.Equal(1f, RenderSettings.ambientLight.b);
	}
}
