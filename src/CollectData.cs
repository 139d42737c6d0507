namespace dradevan.Function
{
	/// <summary>
	/// The counters that MissionData keeps and a daily mission can target.
	/// </summary>
	public class CollectData
	{
		public enum Enum_CountType
		{
			SignInNum,
		}
	}
}
