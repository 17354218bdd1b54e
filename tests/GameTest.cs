using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test launches the example's scenes afresh with an empty save file, in English unless it says
/// otherwise, and feeds them the example's input words without real-time waits.
/// </summary>
public abstract class GameTest
{
	static GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "game-tests-playerprefs.txt"));
	}

	protected readonly Host host = new Host(false);
	protected readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		Language("en-US");
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
	}

	protected static void Language(string culture)
	{
		CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(culture);
	}

	/// <summary>Launches with the opening seen, so the main scene is up.</summary>
	protected void LaunchMain()
	{
		PlayerPrefs.SetInt("opening", 1);
		host.Launch();
		Do("wait 0.2");
	}

	protected void Do(params string[] lines)
	{
		foreach (var line in lines) host.Do(line);
	}

	protected static T Get<T>(string name) where T : class
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string Text(string name)
	{
		return Get<UILabel>(name).text;
	}

	/// <summary>A save value as an earlier run would have left it, seconds ago.</summary>
	protected static void SavedTicks(string key, double secondsAgo)
	{
		PlayerPrefs.SetString(key, DateTime.Now.AddSeconds(-secondsAgo).Ticks.ToString());
	}
}
