namespace dradevan.Function
{
	/// <summary>
	/// The player's actions that a run counts (PlayerCountData) and a special mission can target.
	/// </summary>
	public enum Enum_PlayerAction
	{
		Jump,
		Slide,
		Left,
		Right,
	}
}
