/*
 * Checks the game by driving the same Program.Start, Program.Run and Scenes that the console uses,
 * then reading scene objects, saved preferences and the captured console output. Capture swaps
 * Console.Out for the duration of an action, and every helper prints through it. Open resets the
 * music flag, registers the scenes again, writes the saved level and menu flag, loads a scene and
 * runs 0.1 seconds. Start instead begins from the Loading scene. Get finds objects by name whether
 * active or not, and Clip and Text read the current animation clip and GUI text.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's and the scripts' statics, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What the game does, played through the Host's own scenes, frames and commands.</summary>
public class GameTests
{
	[Fact]
	public void Start_StartsAdsAndOpensLevelInMenuMode()
	{
		// Two seconds cover Loading and the first frames of Level.
		string printed = Start("wait 2");
		Assert.Contains("Heyzap: start for YOUR_HEYZAP_PUBLISHER_ID", printed);
		Assert.Contains("Heyzap: fetch video ad default", printed);
		Assert.Contains("Heyzap: fetch interstitial ad default", printed);
		// The menu flag is still 0, so the level shows exactly one interstitial.
		Assert.Equal(1, Count(printed, "interstitial shown"));
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
		Assert.All(new[] { "TempGoat", "TempCamera", "MenuGUI" }, name => Assert.True(Get(name).activeInHierarchy));
		Assert.All(new[] { "Capsule", "MultipurposeCameraRig", "Controls", "Score", "EnemyCounter" }, name => Assert.False(Get(name).activeInHierarchy));
	}

	[Fact]
	public void Menu_MusicSwitchesAndPlayOpensStageSelection()
	{
		// The click lands on Music (y 140 to 200) and switches it from the true set by Start to
		// false.
		Start("wait 0.1", "click 400 160");
		Assert.False(MenuButtons.Music1);
		Run("click 400 160");
		Assert.True(MenuButtons.Music1);
		// A point inside Play (y 220 to 280).
		Run("click 400 250");
		Assert.Equal("SelectLevel", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Menu"));
	}

	[Fact]
	public void StageSelection_OpensAnUnlockedStageOnly()
	{
		// A saved level of 1 unlocks Stage2. Two interstitials are counted: one from the level in
		// menu mode and one from the stage selection.
		string printed = Start("wait 0.1", "pref WhichLevel 1", "click 400 250", "wait 0.1");
		Assert.Contains("scene SelectLevel", printed);
		Assert.Equal(2, Count(printed, "interstitial shown"));
		GUITexture stage2 = Get("Stage2").GetComponent<GUITexture>();
		GameObject loading = Get("LoadingScreen");
		Assert.False(loading.activeSelf);
		// Stage3 is locked, so the scene stays.
		Run("click 400 300");
		Assert.Equal("SelectLevel", Application.loadedLevelName);
		// Stage2 is unlocked; pressing it shows the loading screen and opens Level.
		Run("click 250 300");
		Assert.True(loading.activeSelf);
		Assert.Equal(0.4f, stage2.color.a);
		Assert.Equal("Level", Application.loadedLevelName);
	}

	[Fact]
	public void StageSelection_LocksStagesAfterTheSavedLevel()
	{
		// Pairs of saved level and highest unlocked stage: -1 and 0 both unlock stage 1 only, and
		// 4 unlocks stages 1 to 5.
		foreach (var (saved, unlocked) in new[] { (-1, 1), (0, 1), (4, 5) })
		{
			Open("SelectLevel", saved);
			for (int stage = 1; stage <= 10; stage++)
				Assert.Equal(stage <= unlocked ? "Stage" + stage : "Lock", Get("Stage" + stage).GetComponent<GUITexture>().texture.name);
		}
	}

	[Fact]
	public void LevelStart_PlacesGoatRigAndPoliceForEachLevel()
	{
		// Level 9 expects the same start as level 4.
		float[,] goat = { { 229.4f, 157.7f }, { 229.4f, 157.7f }, { 336.9f, 232.9f }, { 329.4f, 281f }, { 147.5f, 268.58f },
			{ 234f, 227f }, { 274.31f, 348.91f }, { 180.6f, 239.08f }, { 336.9f, 232.9f }, { 147.5f, 268.58f } };
		for (int level = 0; level < 10; level++)
		{
			// A nonzero score and a stopped clock before loading show that the level start resets
			// both, to "0/ 500" and 1.
			CoinCollection.HowMuchScore = 7;
			Time.timeScale = 0;
			Open("Level", level);
			Vector3 at = Get("Capsule").transform.position, rig = Get("MultipurposeCameraRig").transform.position, police = Get("Police").transform.position;
			Assert.Equal((goat[level, 0], goat[level, 1]), (at.x, at.z));
			Assert.Equal((at.x, at.z), (rig.x, rig.z));
			Assert.Equal(at.x, police.x);
			// The police start 2.7 units behind the goat in z, inside this range.
			Assert.InRange(at.z - police.z, 1f, 3f);
			Assert.Equal(1, Time.timeScale);
			Assert.Equal("0/ 500", Text("Score"));
			Assert.True(Get("JumpButton").activeInHierarchy);
		}
		// Escape leaves gameplay for the stage selection.
		Run("key Escape");
		Assert.Equal("SelectLevel", Application.loadedLevelName);
	}

	[Fact]
	public void ThievesPerLevel_KeepAsManyAsTheLevelsTakedownsNeed()
	{
		for (int level = 0; level < 10; level++)
		{
			Open("Level", level);
			// Thieves still present once the level has started.
			string[] kept = Player.Objects.Where(o => o.tag == "enemy").Select(o => o.name).ToArray();
			Assert.Equal(" = " + kept.Length, Text("EnemyCount"));
			// The tenth level keeps every thief and needs all but one of them.
			int needed = level < 9 ? kept.Length : kept.Length - 1;
			// Levels 0 to 8 need every thief they keep; level 9 keeps all 23.
			Assert.Equal(level < 9 ? needed : 23, kept.Length);
			FadeScript1 fade = Get("Capsule").GetComponent<FadeScript1>();
			// Takes down all but one thief; the level must not be saved yet and the fade must stay
			// off.
			Run(kept.Take(needed - 1).Select(name => "enter " + name + " head1_neck1").Append("wait 1.2").ToArray());
			Assert.Equal(level, PlayerPrefs.GetInt("WhichLevel"));
			Assert.False(fade.enabled);
			Run("enter " + kept[needed - 1] + " head1_neck1", "wait 1.4");
			// The last level saves 9 again instead of going past it.
			Assert.Equal(Math.Min(level + 1, 9), PlayerPrefs.GetInt("WhichLevel"));
			Assert.True(fade.enabled);
		}
	}

	[Fact]
	public void Patrol_IdlesWalksAndRunsByTheGoatsDistance()
	{
		Open("Level", 0);
		// Theif stands at (229.4, 0.9, 187.7). The default goat at z 157.7 is about 30 away, which
		// walks the thief; a goat at z 180 is about 7.7 away, which makes it run; a goat at z 120
		// is about 67.7 away, which leaves it idle.
		Transform thief = Get("Theif").transform;
		float x = thief.position.x;
		Run("wait 0.3");
		Assert.Equal("WalkAnimation", Clip("TheifModel"));
		// 4 units a second for 0.3 s is 1.2 toward -x; running covers 1.8, or 6 a second. Both are
		// compared to one decimal place.
		Assert.Equal(1.2f, x - thief.position.x, 1);
		Run("goat 229.4 180");
		x = thief.position.x;
		Run("wait 0.3");
		Assert.Equal("RunningAnimation", Clip("TheifModel"));
		Assert.Equal(1.8f, x - thief.position.x, 1);
		Run("goat 229.4 120");
		x = thief.position.x;
		Run("wait 0.3");
		Assert.Equal("idle", Clip("TheifModel"));
		Assert.Equal(x, thief.position.x);
	}

	[Fact]
	public void Patrol_StepsAndWrapsBetweenWaypointsBothWaysAndTheDogTurnsItBack()
	{
		Open("Level", 0);
		foreach (string name in new[] { "Theif", "Enemy1" })
		{
			Transform patroller = Get(name).transform;
			float left = Get(name + "Waypoint1").transform.position.x, right = Get(name + "Waypoint2").transform.position.x;
			for (int way = 0; way < 2; way++)
			{
				float lowest = float.MaxValue, highest = float.MinValue;
				// 7 seconds at 4 units a second covers the 10-unit span between waypoints several
				// times.
				for (int i = 0; i < 70; i++)
				{
					Run("wait 0.1");
					lowest = Math.Min(lowest, patroller.position.x);
					highest = Math.Max(highest, patroller.position.x);
				}
				Assert.InRange(lowest, left - 0.2f, left + 1.5f);
				Assert.InRange(highest, right - 1.5f, right + 0.2f);
				float heading = patroller.forward.x;
				Run("enter Turn" + name + " GermanShepherd", "wait 0.1");
				// A negative product means forward.x changed sign, so the dog reversed the
				// patroller.
				Assert.True(heading * patroller.forward.x < 0);
			}
		}
	}

	[Fact]
	public void Takedown_KnocksTheThiefDownAndSavesTheNextLevel()
	{
		Open("Level", 1);
		GameObject thief = Get("Theif"), text = Get("TheifCatchHim");
		Assert.Contains("sound Shout at volume 1", Run("enter Theif head1_neck1"));
		Run("wait 0.4");
		Assert.Equal("HittingByGoatAnimatino1", Clip("TheifModel"));
		Assert.Equal(" = 1", Text("EnemyCount"));
		// Destroyed objects compare equal to null, so the catch-him text is already gone.
		Assert.True(text == null);
		Run("wait 2.4");
		Assert.False(thief == null);
		Run("wait 0.6");
		// The thief still exists 2.8 s after the takedown and is gone by 3.4 s.
		Assert.True(thief == null);
		Assert.Equal(1, PlayerPrefs.GetInt("WhichLevel"));
		// A thief whose only child is its model still counts its takedown.
		Get("Theif2CatchHim").transform.parent = null;
		Run("enter Theif2 head1_neck1", "wait 1.5");
		Assert.Equal(2, PlayerPrefs.GetInt("WhichLevel"));
		// After 1.5 s the fade is partway, neither clear nor black.
		Assert.InRange(Get("Fade").GetComponent<GUITexture>().color.a, 0.1f, 0.9f);
		// The finished fade reloads Level, which starts the newly saved level 2.
		Assert.Contains("scene Level", Run("wait 1"));
		Assert.Equal(" = 6", Text("EnemyCount"));
	}

	[Fact]
	public void Enemy1_PatrolsWithin50AndTheGoatsHeadRemovesIt()
	{
		Open("Level", 0);
		GameObject enemy = Get("Enemy1");
		float x = enemy.transform.position.x;
		Run("wait 0.5");
		Assert.NotEqual(x, enemy.transform.position.x);
		// The goat moves to about 74 units from Enemy1's start (x 274.4), beyond the 50 within
		// which it patrols, so it stops.
		Run("goat 200 157.7", "wait 0.1");
		x = enemy.transform.position.x;
		Run("wait 0.5");
		Assert.Equal(x, enemy.transform.position.x);
		Assert.Equal("idle", Clip("Enemy1Model"));
		Run("enter Enemy1 GOAT_ Head", "wait 0.4");
		Assert.Equal("HittingByGoatAnimatino1", Clip("Enemy1Model"));
		// The collider switches off at once; the object is removed within 3.4 s.
		Assert.False(enemy.GetComponent<CapsuleCollider>().enabled);
		Run("wait 3");
		Assert.True(enemy == null);
	}

	[Fact]
	public void Jump_SpaceOrTheJumpButtonJumpsAndLandsAtGroundHeight()
	{
		Open("Level", 0);
		Run("key Space");
		Assert.Equal("Jump High", Clip("GoatModel"));
		Open("Level", 0);
		Transform goat = Get("Capsule").transform;
		// Lifts the goat 2 units above ground height (0.9) so the landing can be observed.
		goat.position += new Vector3(0, 2, 0);
		Run("tap 730 70", "wait 0.1");
		Assert.Equal("Jump High", Clip("GoatModel"));
		Assert.NotEqual(0.9f, goat.position.y);
		Run("wait 1");
		Assert.Equal(0.9f, goat.position.y);
	}

	[Fact]
	public void Arrow_TurnsTowardAThiefLeftAndGoesWithTheLast()
	{
		Open("Level", 1);
		Run("wait 4");
		Transform arrow = Get("Arrow").transform, thief = Get("Theif2").transform;
		Vector3 toThief = thief.position - arrow.position;
		// Headings are compared in radians to one decimal place.
		Assert.Equal(Math.Atan2(toThief.x, toThief.z), Math.Atan2(arrow.forward.x, arrow.forward.z), 1);
		UnityEngine.Object.Destroy(Get("Theif"));
		// With both level 1 thieves gone, the arrow removes itself.
		UnityEngine.Object.Destroy(Get("Theif2"));
		Run("wait 0.1");
		Assert.True(arrow == null);
	}

	[Fact]
	public void Score_CountsCoinsTheGoatPicksUp()
	{
		Open("Level", 0);
		// Each "enter" finds the next remaining active coin. The dog is not a coin, so 2 are
		// counted and 3 of 5 are left.
		Run("enter Capsule Coin", "enter Capsule Coin", "enter Capsule GermanShepherd", "wait 0.1");
		Assert.Equal("2/ 500", Text("Score"));
		Assert.Equal(3, Player.Objects.Count(o => o.name == "Coin"));
	}

	[Fact]
	public void Police_PlaysItsSpellWhileTheLevelRuns()
	{
		Open("Level", 3);
		Assert.Equal("magic spell casting", Clip("Police"));
	}

	[Fact]
	public void SoundEffects_PlayAtTheirOwnVolumesOnlyWithMusicOn()
	{
		Open("Level", 0);
		SoundEffectsHelper sounds = SoundEffectsHelper.Instance;
		Action all = () =>
		{
			sounds.explosionSoundEffect();
			sounds.MetalCollisionSoundEffect();
			sounds.WoodCollisionSoundEffect();
			sounds.ShoutSoundEffect();
			sounds.CarCollisionSoundEffect();
			sounds.DogBarkSoundEffect();
		};
		// Metal and car collisions play at their own lower volumes; the other effects play at 1.
		Assert.Equal(new[] { "sound Explosion at volume 1", "sound MetalCollision at volume 0.07", "sound WoodCollision at volume 1",
			"sound Shout at volume 1", "sound CarCollision at volume 0.098", "sound DogBark at volume 1" }, Capture(all).Trim().Split(Environment.NewLine));
		MenuButtons.Music1 = false;
		Assert.Equal("", Capture(all));
	}

	[Fact]
	public void Interstitials_TheLevelsOnlyInMenuModeTheStageSelectionsAlways()
	{
		// The level shows one interstitial only with menu flag 0; the stage selection shows one
		// with flag 1 too.
		Assert.Equal(1, Count(Open("Level", 0, menu: 0), "interstitial shown"));
		Assert.Equal(0, Count(Open("Level", 0, menu: 1), "interstitial shown"));
		Assert.Equal(1, Count(Open("SelectLevel", 0, menu: 1), "interstitial shown"));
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
			// Restored even when the action throws, so later tests print to the real console.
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
		// Captures the startup output first, then the commands' output, in that order.
		return Capture(Program.Start) + Run(lines);
	}

	/// <summary>Opens a scene with the saved level and menu flag, and runs its first frames.</summary>
	static string Open(string scene, int savedLevel, int menu = 1)
	{
		// Tests switch this shared static, so each scene opens with sound on.
		MenuButtons.Music1 = true;
		Scenes.Register();
		PlayerPrefs.SetInt("WhichLevel", savedLevel);
		PlayerPrefs.SetInt("Menu", menu);
		return Capture(() => Player.Load(scene)) + Run("wait 0.1");
	}

	/// <summary>A scene object by name, active or not; null once destroyed.</summary>
	static GameObject Get(string name) { return Player.Objects.FirstOrDefault(o => o.name == name); }

	static string Clip(string name) { return Get(name).GetComponent<Animation>().playing; }

	static string Text(string name) { return Get(name).GetComponent<GUIText>().text; }

	/// <summary>
	/// Trimming removes the '\r' of a "\r\n" newline, so whole lines compare equal on any platform.
	/// </summary>
	static int Count(string printed, string line) { return printed.Split('\n').Count(l => l.Trim() == line); }
}
