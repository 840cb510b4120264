using System.IO;
using UnityEngine;

/// <summary>Starts the example as `dotnet run --project example` does, and types its commands.</summary>
static class Game
{
	public static StringWriter Output;

	public static void Start(bool clearPrefs = true)
	{
		Output = new StringWriter();
		Host.Out = Output;
		Host.Reset();
		if (clearPrefs) PlayerPrefs.DeleteAll();
		MainStatus.modeNum = 1;
		MainStatus.wakuNum = 0;
		MainStatus.settingMode = 0;
		MainStatus.resultNum = 0;
		Random.InitState(7);
		Player.Boot();
	}

	public static void Run(params string[] lines)
	{
		foreach (string line in lines) Player.Execute(line);
	}

	/// <summary>Title, then Select with its opening animation over.</summary>
	public static void ToSelect()
	{
		Start();
		Run("wait 0.6", "send Title PushStart", "wait 1.2");
	}

	public static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	public static string Text(string name) { return Get<UILabel>(name).text; }

	/// <summary>What the commands printed since the last call.</summary>
	public static string Printed()
	{
		string text = Output.ToString();
		Output.GetStringBuilder().Clear();
		return text;
	}
}
