using System;
using System.IO;
using System.Linq;
using dradevan.Define;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does, with PlayerPrefs in a file of the tests' own.
/// </summary>
static class Play
{
	static Play()
	{
		Engine.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".json");
	}

	public static GodBLL FirstStart()
	{
		File.Delete(Engine.PrefsPath);
		return NewStart();
	}

	/// <summary>
	/// A new start: the statics as a new process has them, then the host's start.
	/// </summary>
	public static GodBLL NewStart()
	{
		ConstValue.isFirstLogin = true;
		ConstValue.isGeted = false;
		ConstValue.enumLoadStageMode = Enum_StageMode.关卡模式;
		GodBLL.gameState = Enum_GameState.MainMenu;
		GodBLL.roleType_NSNS = RoleData.NSNS_RoleType.NanHai;
		GodBLL.LoginDaysTotal = 0;
		GodBLL.isPause = false;
		GodBLL.isForcePause = false;
		GodBLL.showQuitMessage = false;
		PlatformSdk.Billing.SetAnswerForTest(false);
		Umeng.GA.Events.Clear();
		return Host.Start();
	}

	public static void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Host.Run(line);
		}
	}

	public static GameObject Find(string name)
	{
		return Engine.Roots.SelectMany(r => Engine.Walk(r.transform)).Select(t => t.gameObject).FirstOrDefault(g => g.name == name);
	}

	public static T Get<T>(string name)
	{
		return Engine.ComponentsOf(Find(name)).OfType<T>().First();
	}
}
