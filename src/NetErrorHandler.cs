namespace GameEvent
{
	/// <summary>
	/// The network error screen; no request is made here, so none fails and it never shows.
	/// </summary>
	public class NetErrorHandler
	{
		private static NetErrorHandler instance = null;

		public static NetErrorHandler getSingleton()
		{
			if (instance == null)
			{
				instance = new NetErrorHandler();
			}
			return instance;
		}

		/// <summary>
		/// Would watch for network errors; with no request made, there is nothing to watch.
		/// </summary>
		public void actionNetError()
		{
		}
	}
}
