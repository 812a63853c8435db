// Stand-in for the Unity engine's components and assets that the game's scripts use: GUI
// textures and texts, animations, sound, bodies, colliders, and the bridge to Android classes.
using System;

namespace UnityEngine
{
	public class Texture : Object { }

	public class AudioClip : Object { }

	public class Camera : Behaviour { }

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(1f, 1f, 1f, 1f);
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	/// <summary>Remembers the clip now playing.</summary>
	public class Animation : Behaviour
	{
		public string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}
		public void CrossFade(string animation) { playing = animation; }
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			Console.WriteLine("sound " + clip.name + " at volume " + volume);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class CapsuleCollider : Collider { }

	/// <summary>Creates the stand-in class of that full name and calls its methods by name.</summary>
	public class AndroidJavaObject
	{
		readonly object instance;

		public AndroidJavaObject(string className)
		{
			instance = Activator.CreateInstance(typeof(AndroidJavaObject).Assembly.GetType(className, true));
		}

		public void Call(string methodName, params object[] args) { Call<object>(methodName, args); }
		public T Call<T>(string methodName, params object[] args)
		{
			return (T)instance.GetType().GetMethod(methodName).Invoke(instance, args);
		}
	}
}
