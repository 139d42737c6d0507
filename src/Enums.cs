/// <summary>
/// Project-wide enums for stage modes, pay results, PlayerPrefs keys, prefab names and types, pools
/// and sound effects. Member names matter wherever ToString builds a string: RoleData prefixes its
/// save key with KeyRoleLevel, so renaming a key member changes where data is saved.
/// </summary>
public enum Enum_StageMode
{
	寻宝模式,
	无尽模式,
	答题模式,
	关卡模式,
}

public enum Enum_PayResult
{
	Success,
	Failed,
}

public enum Enum_PlayerPrefsKey
{
	KeyQuality,
	KeyPlayerName,
	KeyUseHero,
	KeyUseForm,
	KeyTeachOpenFenSi,
	KeyVersion,
	KeyFinishTeach,
	keyArrStageState,
	keyStarSave,
	KeyStageStarSave,
	KeyOtherMissionStage,
	KeyFirstPassStageJiangLi,
	KeyPingZhengStage,
	KeySelectRoleFirst,
	KeyTotolPayRMB,
	KeyLoginDaysTotal,
	KeyEndlessHighScore,
	KeySavedLogin,
	KeyLoginDays,
	KeyJinBi,
	KeyItemNum,
	KeyMissionOrder,
	KeyMissionCount,
	KeyRoleLevel,
}

public enum Enum_PrefabName
{
	StartLoadingRoot,
	MainMenuRoot_33,
	NSNSSelectStageRoot_33,
	SelectStageRoot,
	DaoJuUiRoot_LiBao_33,
	GameAccountUiRoot_33,
	GameAccountUiRoot_Endless_33,
	BaoXiangModel_CS,
	MessageBox,
	TeachRoot,
}

public enum Enum_PrefabType
{
	UI,
	Other,
	Hero,
}

public enum Enum_PoolName
{
	UI,
}

public enum Enum_SoundEffect
{
	Sound_Eff_EarnItem,
}
