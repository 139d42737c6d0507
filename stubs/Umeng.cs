// Stand-in for the Umeng analytics SDK (Umeng.GA). Nothing is sent anywhere: each event is kept in
// GA.Events, newest last, and logged.
using System.Collections.Generic;

namespace Umeng
{
	public static class GA
	{
		public enum BonusSource
		{
			任务奖励,
			登陆奖励,
		}

		public static readonly List<string> Events = new List<string>();

		private static void Record(string e)
		{
			Events.Add(e);
			UnityEngine.Debug.Log("[Umeng] " + e);
		}

		public static void StartLevel(string level) { Record("StartLevel " + level); }
		public static void Bonus(string item, int amount, double price, BonusSource source) { Record("Bonus " + item + " x" + amount + " " + price + " " + source); }
		public static void Bonus(double coin, BonusSource source) { Record("Bonus coin " + coin + " " + source); }
		public static void Buy(string item, int amount, double price) { Record("Buy " + item + " x" + amount + " " + price); }
	}
}
