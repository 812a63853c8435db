/*
 * Builds by hand the objects of the three scenes and registers each builder in Player.Scenes under
 * its name, so Register must run before Player.Load can open a scene. Each builder prints "scene
 * <name>", which the tests look for, and then creates objects, adds the game's components and
 * wires their public fields. Level places everything around the level 0 start and lets
 * LevelTransformationScript and the other scripts adjust the scene as they run. Make, Gui, Clip
 * and Around are the small helpers that every builder shares.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// What the engine's scene files would hold: the three scenes, built from the game's own scripts
/// with the references that the inspector would set. The screen is 800 by 480 points.
/// </summary>
public static class Scenes
{
	/// <summary>The first level that keeps each thief, Theif to Theif23; the thief stands near its start.</summary>
	static readonly int[] ThiefHomeLevel = { 0, 1, 2, 2, 2, 3, 3, 3, 3, 4, 3, 2, 2, 2, 5, 6, 6, 6, 6, 6, 7, 7, 8 };
	/// <summary>Where LevelTransformationScript puts the goat on levels 0 to 8.</summary>
	static readonly Vector3[] LevelStart =
	{
		new Vector3(229.4f, 0.9f, 157.7f), new Vector3(229.4f, 0.9f, 157.7f), new Vector3(336.9f, 0.9f, 232.9f),
		new Vector3(329.4f, 0.9f, 281f), new Vector3(147.5f, 0.9f, 268.58f), new Vector3(234f, 0.9f, 227f),
		new Vector3(274.31f, 0.9f, 348.91f), new Vector3(180.6f, 0.9f, 239.08f), new Vector3(336.9f, 0.9f, 232.9f),
	};

	public static void Register()
	{
		Add("Loading", () => Make("Loading").AddComponent<LoadingScript>());
		Add("Level", Level);
		Add("SelectLevel", SelectLevel);
	}

	static void Add(string name, Action build)
	{
		// Assigning by key means calling Register again replaces the builders instead of failing
		// on a duplicate name.
		Player.Scenes[name] = () =>
		{
			Console.WriteLine("scene " + name);
			build();
		};
	}

	static void Level()
	{
		var level = Make("LevelTransformation").AddComponent<LevelTransformationScript>();
		// Everything is placed relative to the level 0 start.
		Vector3 start = LevelStart[0];
		GameObject goat = Make("Capsule", start);
		goat.AddComponent<ThidPersonExampleController>();
		goat.AddComponent<CoinCollection>();
		var jumping = goat.AddComponent<JumpingScript>();
		var fade = goat.AddComponent<FadeScript1>();
		// FadeScript1 raises alpha and reloads Level from its first Update, so it has to start
		// switched off.
		fade.enabled = false;
		fade.FadeTexture = Gui("Fade", "Black", 0, 0, 800, 480);
		// Alpha 0 starts the fade fully clear; adding Time.deltaTime each frame reaches 1 after
		// about one second.
		fade.FadeTexture.color = new Color(0, 0, 0, 0);
		GameObject model = Make("GoatModel", start, goat.transform);
		model.AddComponent<Animation>();
		jumping.GoatAnimationGameObject = jumping.GoatAnimation = model.transform;
		// These two head colliders are the objects named as the second word of the "enter" command
		// in takedowns.
		Make("head1_neck1", start + new Vector3(0, 0.5f, 0.8f), model.transform).AddComponent<BoxCollider>();
		Make("GOAT_ Head", start + new Vector3(0, 0.6f, 0.9f), model.transform).AddComponent<BoxCollider>();
		// 0.98 below the goat, which leaves the rig at about -0.08.
		Make("MultipurposeCameraRig", start + new Vector3(0, -0.98f, 0)).AddComponent<Camera>();
		Make("TempGoat", new Vector3(254.08f, 0.9f, 253.37f)).AddComponent<Animation>().Play("idle");
		level.TempCamera = Make("TempCamera", new Vector3(254.08f, 2f, 249f));
		level.TempCamera.AddComponent<Camera>();
		GameObject police = Make("Police", start + new Vector3(0, 0, -2.7f));
		police.AddComponent<Animation>();
		police.AddComponent<PoliceAnimationScript>();

		level.MenuGUI = Make("MenuGUI");
		var menu = level.MenuGUI.AddComponent<MenuButtons>();
		// Play covers x 340 to 460 and y 220 to 280, so "click 400 250" presses it; Music covers y
		// 140 to 200, so "click 400 160" presses that one.
		menu.PlayButton = Gui("PlayButton", "Play", 340, 220, 120, 60, level.MenuGUI.transform);
		menu.MusicButton = Gui("MusicButton", "Music", 340, 140, 120, 60, level.MenuGUI.transform);
		level.ControlForPause = Make("Controls");
		// The jump button spans x 680 to 780 and y 20 to 120; "tap 730 70" lands inside it.
		Gui("JumpButton", "Jump", 680, 20, 100, 100, level.ControlForPause.transform).gameObject
			.AddComponent<JumpScript>().GoatAnimationGameObject = model.transform;
		level.ScoreForPause = Make("Score");
		level.ScoreForPause.AddComponent<GUIText>();
		level.ScoreForPause.AddComponent<ScoreOfDestruction>();
		GameObject counter = Gui("EnemyCounter", "ThiefIcon", 20, 420, 40, 40).gameObject;
		GameObject count = Make("EnemyCount", new Vector3(), counter.transform);
		count.AddComponent<GUIText>();
		count.AddComponent<TextForHowManyEneimes>();

		var sounds = Make("SoundEffectsHelper").AddComponent<SoundEffectsHelper>();
		sounds.explosionSound = Clip("Explosion");
		sounds.MetalCollisionSound = Clip("MetalCollision");
		sounds.WoodCollisionSound = Clip("WoodCollision");
		sounds.ShoutSound = Clip("Shout");
		sounds.CarCollisionSound = Clip("CarCollision");
		sounds.DogBarkSound = Clip("DogBark");

		// Index 0 is named "Theif" and index i is named "Theif" + (i + 1). Each thief stands 30
		// units from its home level's start. Example: i = 1, home 1, gives (229.4 + sin 1·30, 0.9,
		// 157.7 + cos 1·30) ≈ (254.6, 0.9, 173.9).
		GameObject[] thieves = ThiefHomeLevel.Select((home, i) => Thief(i == 0 ? "Theif" : "Theif" + (i + 1), LevelStart[home] + Around(i, 30), goat)).ToArray();
		// The counter and the arrow share the same thieves, in the same order.
		Make("HowManyEnemyCursorAppears").AddComponent<HowManyEnemyCursorAppears>().Eneimes = thieves;
		var arrow = Make("Arrow", start + new Vector3(0, 2, 0), goat.transform).AddComponent<RotatingArrowTowardsTheEnemy>();
		arrow.TheifsGameObjects = thieves.Select(t => t.transform).ToArray();

		// Enemy1 stands 45 units along +x from the start and uses Patrollings, not the thieves'
		// Patrolling.
		GameObject enemy = Body("Enemy1", start + new Vector3(45, 0, 0), out GameObject turn, out Transform[] waypoints);
		var patrol = enemy.AddComponent<Patrollings>();
		patrol.DecideRunBackwordOrForword = turn;
		patrol.waypoints = waypoints;
		patrol.Speed = 4;
		// The patrol script is its own animation script.
		patrol.AnimationScript = patrol;
		patrol.Goat = goat;
		Make("GermanShepherd", start + new Vector3(-20, 0, 10)).AddComponent<BoxCollider>();
		// All five coins share the name "Coin", which CoinCollection checks for. They sit 6 units
		// from the start at angles 0 to 4 radians.
		for (int i = 0; i < 5; i++) Make("Coin", start + Around(i, 6)).AddComponent<BoxCollider>();
		Make("AdmobInterstitial").AddComponent<AdmobInterstitial>();
	}

	/// <summary>A thief: tagged enemy, its model as child 0 and its catch-him text as child 1.</summary>
	static GameObject Thief(string name, Vector3 at, GameObject goat)
	{
		GameObject thief = Body(name, at, out GameObject turn, out Transform[] waypoints);
		thief.tag = "enemy";
		// Body has already added the model as the first child, so this text becomes the second.
		GameObject text = Make(name + "CatchHim", at + new Vector3(0, 2, 0), thief.transform);
		text.AddComponent<GUIText>().text = "Catch him!";
		var patrol = thief.AddComponent<Patrolling>();
		patrol.CatchHimText = text;
		patrol.DecideRunBackwordOrForword = turn;
		patrol.waypoints = waypoints;
		patrol.Speed = 4;
		patrol.AnimationScript = patrol;
		patrol.Goat = goat;
		return thief;
	}

	/// <summary>A patrolling body with a model that carries its reversal trigger, and two waypoints 5 units to either side.</summary>
	static GameObject Body(string name, Vector3 at, out GameObject turn, out Transform[] waypoints)
	{
		GameObject body = Make(name, at);
		body.AddComponent<Rigidbody>();
		body.AddComponent<CapsuleCollider>();
		GameObject model = Make(name + "Model", at, body.transform);
		model.AddComponent<Animation>();
		// The waypoints have no parent, so they stay fixed while the body moves between them.
		waypoints = new[] { Make(name + "Waypoint1", at + new Vector3(-5, 0, 0)).transform, Make(name + "Waypoint2", at + new Vector3(5, 0, 0)).transform };
		// Parented to the model, the reversal trigger moves and turns with the patroller.
		turn = Make("Turn" + name, at, model.transform);
		turn.AddComponent<BoxCollider>();
		turn.AddComponent<RunningBackWordOrForword>();
		return body;
	}

	static void SelectLevel()
	{
		var stages = Make("StagesEnables").AddComponent<StagesEnables>();
		stages.LookTexture = new Texture { name = "Lock" };
		stages.StageTexture = Enumerable.Range(1, 10).Select(i => new Texture { name = "Stage" + i }).ToArray();
		// Column i % 5 starts at x = 40 + 150 per column, and the row is y 260 for stages 1 to 5
		// and 100 for stages 6 to 10. Stage2 (i = 1) covers x 190 to 310 and y 260 to 380, so
		// "click 250 300" hits it. "click 400 300" hits Stage3.
		stages.StagesObjects = Enumerable.Range(0, 10).Select(i => Gui("Stage" + (i + 1), null, 40 + i % 5 * 150, 260 - i / 5 * 160, 120, 120).transform).ToArray();
		stages.Loading = Gui("LoadingScreen", "Loading", 0, 0, 800, 480).gameObject;
		Make("AdmobInterstital").AddComponent<AdmobInterstital>();
	}

	/// <summary>
	/// Defaults place the object at the origin with no parent.
	/// </summary>
	static GameObject Make(string name, Vector3 at = new Vector3(), Transform parent = null)
	{
		var made = new GameObject(name);
		made.transform.position = at;
		made.transform.parent = parent;
		return made;
	}

	static GUITexture Gui(string name, string texture, float x, float y, float width, float height, Transform parent = null)
	{
		var gui = Make(name, new Vector3(), parent).AddComponent<GUITexture>();
		// A null name leaves the texture unset.
		gui.texture = texture == null ? null : new Texture { name = texture };
		// HitTest checks the pointer against this rectangle: x from x to x + width, y from y to y
		// + height, the far edges excluded.
		gui.pixelInset = new Rect(x, y, width, height);
		return gui;
	}

	/// <summary>
	/// Carries only a name, which PlayClipAtPoint prints.
	/// </summary>
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// A point at the given distance on the xz circle, at angle i radians from +z: i = 0 gives (0,
	/// 0, distance).
	/// </summary>
	static Vector3 Around(int i, float distance) { return new Vector3((float)Math.Sin(i) * distance, 0, (float)Math.Cos(i) * distance); }
}
