// The start: does the engine's part and no more. It builds the first scene (an object "God" carrying
// GodBLL, with children "UI" and "Res") and runs its first frame, in which the game's loading screen
// starts the game; then it reads commands from standard input, one frame after each, printing the
// active objects.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static int Main()
	{
		try
		{
			Start();
			PrintTree();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				Console.WriteLine("> " + line);
				Run(line);
				PrintTree();
			}
			Application.Quit();
		}
		catch (QuitException)
		{
		}
		Console.WriteLine("(quit)");
		return 0;
	}

	/// <summary>
	/// The first scene: God's Awake, its fields set, then the first frame.
	/// </summary>
	public static GodBLL Start()
	{
		Engine.Reset();
		GameObject god = new GameObject("God");
		GameObject ui = new GameObject("UI");
		ui.transform.parent = god.transform;
		GameObject res = new GameObject("Res");
		res.transform.parent = god.transform;
		GodBLL godBLL = god.AddComponent<GodBLL>();
		godBLL.objUi = ui;
		godBLL.objRes = res;
		Engine.Frame();
		return godBLL;
	}

	/// <summary>
	/// One command: "open &lt;Script&gt;", "key &lt;KeyCode&gt;" or "&lt;object&gt; &lt;Method&gt; [args]"; then one frame.
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (words.Length == 2 && words[0] == "open")
			{
				typeof(GodBLL).Assembly.GetType(words[1], true);
				ConstTools.LoadNewPrefab(words[1], Enum_PrefabType.UI, GodBLL.ins.objUi.transform);
			}
			else if (words.Length == 2 && words[0] == "key")
			{
				Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			}
			else if (words.Length >= 2)
			{
				Call(words[0], words[1], words.Skip(2).ToArray());
			}
			else if (words.Length > 0)
			{
				Console.WriteLine("commands: open <Script> | key <KeyCode> | <object> <Method> [args]");
			}
		}
		catch (Exception e) when (!(e is QuitException))
		{
			Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
		}
		Engine.Frame();
	}

	/// <summary>
	/// Calls the method on each component of the object (a name or a '/' path) that has it.
	/// </summary>
	private static void Call(string objectName, string method, string[] args)
	{
		GameObject target = Engine.Roots.SelectMany(r => Engine.Walk(r.transform))
			.Where(t => t.gameObject.activeInHierarchy && (t.name == objectName || PathOf(t) == objectName))
			.Select(t => t.gameObject).FirstOrDefault();
		if (target == null)
		{
			Console.WriteLine("no active object " + objectName);
			return;
		}
		bool called = false;
		foreach (Component c in Engine.ComponentsOf(target).ToArray())
		{
			MethodInfo m = Engine.FindMethod(c.GetType(), method, args.Length);
			if (m == null)
			{
				continue;
			}
			object[] values = m.GetParameters().Select((p, i) => Convert(args[i], p.ParameterType)).ToArray();
			Engine.Send(c, method, values);
			called = true;
		}
		if (!called)
		{
			Console.WriteLine(objectName + " has no " + method + " taking " + args.Length + " arguments");
		}
	}

	private static object Convert(string value, Type type)
	{
		return type.IsEnum ? Enum.Parse(type, value) : System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}

	private static string PathOf(Transform t)
	{
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}

	/// <summary>
	/// The active objects, indented, with each UILabel's text in quotes and each UISprite's sprite in brackets.
	/// </summary>
	public static void PrintTree()
	{
		foreach (GameObject root in Engine.Roots.ToArray())
		{
			Print(root.transform, 0);
		}
	}

	private static void Print(Transform t, int depth)
	{
		if (!t.gameObject.activeSelf)
		{
			return;
		}
		string line = new string(' ', depth * 2) + t.name;
		foreach (Component c in Engine.ComponentsOf(t.gameObject))
		{
			if (c is UILabel)
			{
				line += " \"" + ((UILabel)c).text.Replace("\n", "\\n") + "\"";
			}
			else if (c is UISprite && ((UISprite)c).spriteName != "")
			{
				line += " [" + ((UISprite)c).spriteName + "]";
			}
		}
		Console.WriteLine(line);
		for (int i = 0; i < t.childCount; i++)
		{
			Print(t.GetChild(i), depth + 1);
		}
	}
}
