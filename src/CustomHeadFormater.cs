namespace GameRanking
{
	/// <summary>
	/// The game server's packet head format, handed to the network client.
	/// </summary>
	public class CustomHeadFormater : IHeadFormater
	{
	}
}
