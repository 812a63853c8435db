// Stand-in for the Unity engine's static services: scene loading, time, input and saved
// preferences (kept in memory for the run).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Player.nextScene = name; }
		public static void LoadLevelAsync(string name) { LoadLevel(name); }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { None, Space, Escape }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Keys, mouse and touches are set by the Host for the next frame.</summary>
	public static class Input
	{
		public static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysHeldBefore = new HashSet<KeyCode>();
		public static bool mouseHeld;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysHeldBefore.Contains(key) && !keysHeld.Contains(key); }
		public static bool GetMouseButton(int button) { return mouseHeld; }
		/// <summary>Each of the Host's clicks holds the button for one frame, so a press is that frame.</summary>
		public static bool GetMouseButtonDown(int button) { return mouseHeld; }

		internal static void Next()
		{
			keysHeldBefore = keysHeld;
			keysHeld = new HashSet<KeyCode>();
			mouseHeld = false;
			touches = new Touch[0];
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}
}

namespace UnityEngine.UI
{
	/// <summary>Nothing of this namespace is called; it exists so that its using directive compiles.</summary>
	internal static class Namespace { }
}
