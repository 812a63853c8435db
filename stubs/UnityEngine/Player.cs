// Stand-in for the Unity engine's player loop: scenes, the life cycle (Awake, Start, Update),
// Invoke and deferred Destroy, stepped one fixed frame at a time by the Host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>The fixed frame step, in seconds.</summary>
		public const float Step = 0.02f;
		/// <summary>What each scene file would hold: the builder that creates the scene's objects.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<(Object target, float time)> doomed = new List<(Object, float)>();
		internal static string nextScene;
		static bool building;

		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		/// <summary>Ends the old scene, builds the new one and wakes its active objects.</summary>
		public static void Load(string name)
		{
			foreach (GameObject old in objects)
			{
				old.destroyed = true;
				old.components.ForEach(c => c.destroyed = true);
			}
			objects = new List<GameObject>();
			invokes.Clear();
			doomed.Clear();
			building = true;
			Scenes[name]();
			building = false;
			Application.loadedLevelName = name;
			foreach (GameObject root in objects.Where(o => o.transform.parent == null).ToList()) Wake(root);
		}

		/// <summary>Runs Awake once on the scripts of an object and its children that are active.</summary>
		internal static void Wake(GameObject target)
		{
			if (building || !target.activeInHierarchy) return;
			foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>().Where(s => !s.awoken))
			{
				script.awoken = true;
				Call(script, "Awake");
			}
			foreach (Transform child in target.transform.children.ToList()) Wake(child.gameObject);
		}

		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			List<GameObject> live = objects.ToList();
			foreach (MonoBehaviour script in Running(live).Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in Running(live).Where(s => s.started)) Call(script, "Update");
			foreach (var due in invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToList())
			{
				invokes.Remove(due);
				if (due.target != null) Call(due.target, due.method);
			}
			foreach (var due in doomed.Where(d => d.time <= Time.time).ToList())
			{
				doomed.Remove(due);
				Kill(due.target);
			}
			if (nextScene != null)
			{
				string name = nextScene;
				nextScene = null;
				Load(name);
			}
			Input.Next();
		}

		static IEnumerable<MonoBehaviour> Running(List<GameObject> live)
		{
			return live.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled && !s.destroyed && s.gameObject.activeInHierarchy);
		}

		internal static void Destroy(Object target, float t)
		{
			doomed.Add((target, Time.time + t));
		}

		static void Kill(Object target)
		{
			if (target.destroyed) return;
			target.destroyed = true;
			if (target is GameObject gone)
			{
				gone.components.ForEach(c => c.destroyed = true);
				foreach (Transform child in gone.transform.children.ToList()) Kill(child.gameObject);
				gone.transform.parent = null;
				objects.Remove(gone);
			}
			else if (target is Component component)
			{
				component.gameObject.components.Remove(component);
			}
		}

		/// <summary>Finds a script's method by name, private ones included, as the engine does.</summary>
		internal static void Call(MonoBehaviour script, string method, params object[] args)
		{
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found == null) return;
			try
			{
				found.Invoke(script, found.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}
	}
}
