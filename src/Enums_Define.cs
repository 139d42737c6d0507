/*
 * Enums for game state, stage open state, quality, bottom view, render setting and teaching group.
 * Close and Open are fixed at 0 and 1.
 */
namespace dradevan.Define
{
	public enum Enum_GameState
	{
		MainMenu,
		Game_Running,
	}

	public enum Enum_StageState
	{
		Close = 0,
		Open = 1,
	}

	public enum Enum_Quality
	{
		Low,
		High,
	}

	public enum Enum_viewButtom
	{
		DouShi,
		SelectStage,
	}

	/// <summary>
	/// One row of ConstValue.arrRenderSetting each.
	/// </summary>
	public enum Enum_RenderSetting
	{
		Day,
		Night,
	}

	public enum Enum_TeachGroup
	{
		None,
		SelectStage,
	}
}
