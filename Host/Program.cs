/*
 * Runs the game without a device. Start fixes the culture, registers the scene builders and loads
 * Loading. Main then passes each line of standard input to Run until input ends. Run turns one
 * command into input state, object changes or a message, then advances the game with Player.Frame,
 * so a command's effect is seen during that frame. Unknown or badly formed commands print a
 * message and run no frame. Look prints a text snapshot of the active scene's objects.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: opens the Loading scene, then reads one command a line from standard input and runs
/// frames, as the engine would on a device.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	public static void Start()
	{
		// Makes float.Parse and the printed numbers use '.' whatever the machine's locale, so
		// "wait 0.1" parses the same everywhere.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Player.Load("Loading");
	}

	/// <summary>Runs one typed command; each is followed by one frame unless it says otherwise.</summary>
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					return;
				case "wait":
					// Converts seconds to a rounded frame count; a value below half a step, or a
					// negative one, runs no frame.
					for (int frames = (int)Math.Round(float.Parse(words[1]) / Player.Step); frames > 0; frames--) Player.Frame();
					return;
				case "click":
					Input.mouseHeld = true;
					Input.mousePosition = Point(words);
					break;
				case "tap":
					Input.touches = new[] { new Touch { position = Point(words), phase = TouchPhase.Began } };
					break;
				case "key":
					// This frame holds the key and the frame after the switch follows it, so code
					// comparing with the previous frame (GetKeyUp) can see the release.
					Input.keysHeld.Add(Enum.Parse<KeyCode>(words[1]));
					Player.Frame();
					break;
				case "goat":
					// The goat object is named "Capsule"; if there is none, First throws
					// InvalidOperationException, which is reported below as not a command.
					Transform goat = Player.Objects.First(o => o.name == "Capsule").transform;
					goat.position = new Vector3(float.Parse(words[1]), goat.position.y, float.Parse(words[2]));
					break;
				case "enter":
					// The second name joins all remaining words, so names containing a space such
					// as "GOAT_ Head" work.
					GameObject trigger = GameObject.Find(words[1]), other = GameObject.Find(string.Join(" ", words.Skip(2)));
					if (trigger == null || other == null)
					{
						Console.WriteLine("no active object by that name: " + line);
						return;
					}
					trigger.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
					break;
				case "pref":
					PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
					break;
				case "look":
					Look();
					break;
				default:
					Console.WriteLine("not a command: " + line);
					return;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is InvalidOperationException)
		{
			Console.WriteLine("not a command: " + line);
			return;
		}
		Player.Frame();
	}

	static Vector2 Point(string[] words) { return new Vector2(float.Parse(words[1]), float.Parse(words[2])); }

	/// <summary>Prints each active object that has a component besides its Transform.</summary>
	static void Look()
	{
		Console.WriteLine("in " + Application.loadedLevelName + ":");
		foreach (GameObject shown in Player.Objects.Where(o => o.activeInHierarchy))
		{
			// Skips the first component, the Transform, so an object holding nothing else is left
			// out.
			string[] parts = shown.GetComponents<Component>().Skip(1).Select(c => c.GetType().Name).ToArray();
			if (parts.Length == 0) continue;
			Vector3 forward = shown.transform.forward;
			string line = string.Format("  {0} [{1}] at {2} heading {3:0}", shown.name, string.Join(", ", parts),
				shown.transform.position, Math.Atan2(forward.x, forward.z) * 180 / Math.PI);
			GUIText text = shown.GetComponent<GUIText>();
			if (text != null) line += " text \"" + text.text + "\"";
			GUITexture texture = shown.GetComponent<GUITexture>();
			if (texture != null) line += " texture " + (texture.texture?.name ?? "none") + " alpha " + texture.color.a.ToString("0.##") + " at " + texture.pixelInset;
			Animation animation = shown.GetComponent<Animation>();
			if (animation != null) line += " clip " + (animation.playing ?? "none");
			Console.WriteLine(line);
		}
	}
}
