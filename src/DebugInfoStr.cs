namespace Assets.Script.TestGameProcess
{
	/// <summary>
	/// The start-up steps for a debug display, which this build does not have.
	/// </summary>
	public class DebugInfoStr
	{
		private static DebugInfoStr instance = null;

		public static DebugInfoStr Singleton()
		{
			if (instance == null)
			{
				instance = new DebugInfoStr();
			}
			return instance;
		}

		/// <summary>
		/// With no debug display, the step is dropped.
		/// </summary>
		public void AddDebugInfo(string info)
		{
		}
	}
}
