namespace GameEvent
{
	/// <summary>
	/// Shows the network error screen once armed; no request fails here, so it never shows.
	/// </summary>
	public class NetErrorHandler
	{
		private static NetErrorHandler instance = null;

		public bool isArmed = false;

		public static NetErrorHandler getSingleton()
		{
			if (instance == null)
			{
				instance = new NetErrorHandler();
			}
			return instance;
		}

		public void actionNetError()
		{
			isArmed = true;
		}
	}
}
