using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's and the scripts' statics, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job of the game, played through the Host's own scenes, frames and commands.</summary>
public class JobTests
{
	[Fact]
	public void Start_StartsAdsAndOpensLevelInMenuMode()
	{
		string printed = Start("wait 2");
		Assert.Contains("Heyzap: start for YOUR_HEYZAP_PUBLISHER_ID", printed);
		Assert.Contains("Heyzap: fetch video ad default", printed);
		Assert.Contains("Heyzap: fetch interstitial ad default", printed);
		Assert.Equal(1, Count(printed, "interstitial shown"));
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
		Assert.All(new[] { "TempGoat", "TempCamera", "MenuGUI" }, name => Assert.True(Get(name).activeInHierarchy));
		Assert.All(new[] { "Capsule", "MultipurposeCameraRig", "Controls", "Score", "EnemyCounter" }, name => Assert.False(Get(name).activeInHierarchy));
	}

	static string Capture(Action action)
	{
		TextWriter console = Console.Out;
		var printed = new StringWriter();
		Console.SetOut(printed);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	/// <summary>Runs the Host's typed commands and returns what was printed.</summary>
	static string Run(params string[] lines) { return Capture(() => Array.ForEach(lines, Program.Run)); }

	/// <summary>Starts the game as the Host does, then runs the commands.</summary>
	static string Start(params string[] lines)
	{
		MenuButtons.Music1 = true;
		return Capture(Program.Start) + Run(lines);
	}

	/// <summary>A scene object by name, active or not; null once destroyed.</summary>
	static GameObject Get(string name) { return Player.Objects.FirstOrDefault(o => o.name == name); }

	static int Count(string printed, string line) { return printed.Split('\n').Count(l => l.Trim() == line); }
}
