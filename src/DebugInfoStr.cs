using System.Collections.Generic;

namespace Assets.Script.TestGameProcess
{
	/// <summary>
	/// The start-up steps, kept in order for a debug display.
	/// </summary>
	public class DebugInfoStr
	{
		private static DebugInfoStr instance = null;

		public List<string> listInfo = new List<string>();

		public static DebugInfoStr Singleton()
		{
			if (instance == null)
			{
				instance = new DebugInfoStr();
			}
			return instance;
		}

		public void AddDebugInfo(string info)
		{
			listInfo.Add(info);
		}
	}
}
