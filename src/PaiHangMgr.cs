namespace GameRanking
{
	/// <summary>
	/// The rankings' manager, made once when the game starts.
	/// </summary>
	public class PaiHangMgr
	{
		private static PaiHangMgr instance = null;

		public static PaiHangMgr Singleton()
		{
			if (instance == null)
			{
				instance = new PaiHangMgr();
			}
			return instance;
		}
	}
}
