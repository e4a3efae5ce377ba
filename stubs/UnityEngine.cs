// Stand-in for the Unity engine: only the members that the game's scripts call, plus Host, a small
// host part that runs frames the way the Unity player does. It draws nothing and plays no sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion { public static Quaternion identity; }

	public struct Matrix4x4
	{
		/// <summary>
		/// Returns a zero matrix whatever the arguments, unlike Unity, which builds the
		/// translate-rotate-scale matrix.
		/// </summary>
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4(); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class GUIStyle { public int fontSize; public string name; }

	/// <summary>
	/// Fixed at 1280 by 800, where Unity reports the real screen size.
	/// </summary>
	public static class Screen { public static int width => 1280; public static int height => 800; }

	public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

	public enum KeyCode { Escape }

	public enum RuntimePlatform { Android }

	public static class Time { public static float timeScale = 1; }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory for this process only and never written out, unlike Unity, which keeps
		/// PlayerPrefs between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.Android;
		/// <summary>
		/// Only records the name, and Commands.Show builds the scene later, while Unity loads the
		/// scene itself.
		/// </summary>
		public static void LoadLevel(string name) { Host.SceneAsked = name; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		/// <summary>
		/// Only sets Host.Quit and stops nothing, whereas Unity closes the player.
		/// </summary>
		public static void Quit() { Host.Quit = true; }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Host.key == key; }
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static void Label(Rect position, string text, GUIStyle style) { Host.Labels.Add(text); }
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return RepeatButton(position, text, style) && Host.guiPass == 0;
		}
		//---Held down, it is true on every GUI pass, not once per press.
		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			Host.Buttons.Add(style);
			return style == Host.pressed;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class Transform : Component { public Vector3 position; }

	public class MonoBehaviour : Component
	{
		public static void print(object message) { Debug.Log(message); }
		/// <summary>
		/// The delay counts host seconds and ignores Time.timeScale, where Unity's Invoke runs on
		/// scaled time.
		/// </summary>
		public void Invoke(string methodName, float time) { Host.After(time, () => Host.Call(this, methodName)); }
	}

	public class AudioClip { public string name; }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play() { Debug.Log("Playing " + clip.name); }
		public void PlayOneShot(AudioClip clip) { Debug.Log("Playing " + clip.name); }
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		public readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.Objects.Add(this);
		}

		public static GameObject Find(string name) { return Host.Objects.Find(g => g.activeSelf && g.name == name); }

		public void SetActive(bool value) { activeSelf = value; }

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			// Unity's serializer never leaves a GUIStyle field null; each is named after its field.
			foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null))
				f.SetValue(c, new GUIStyle { name = f.Name });
			components.Add(c);
			Host.pending.Add(c);
			return c;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			var receivers = components.Where(c => Host.Method(c, methodName) != null).ToList();
			if (receivers.Count == 0)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
			foreach (var c in receivers)
				Host.Call(c, methodName, value);
		}
	}

	//---The host part: runs frames and reads what they drew. Its state is static, like Unity's.
	public static class Host
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly List<string> Labels = new List<string>();
		public static readonly List<GUIStyle> Buttons = new List<GUIStyle>();
		public static string SceneAsked;
		public static bool Quit;
		internal static readonly List<Component> pending = new List<Component>();
		internal static GUIStyle pressed;
		internal static KeyCode? key;
		internal static int guiPass;
		static readonly List<(float due, Action act)> timers = new List<(float, Action)>();
		static float now;

		public static void Clear()
		{
			Objects.Clear();
			pending.Clear();
			timers.Clear();
			SceneAsked = null;
			Quit = false;
		}

		public static void Press(GUIStyle style) { pressed = style; }

		public static void SendKey(KeyCode k) { key = k; }

		//---One frame: Awake then Start of new components, timers due, Update, then OnGUI once per
		//---GUI event (layout and repaint).
		public static void Frame(float seconds)
		{
			var fresh = pending.ToList();
			pending.Clear();
			foreach (var c in fresh)
				Call(c, "Awake");
			foreach (var c in fresh)
				if (Call(c, "Start") is IEnumerator routine)
					Resume(routine);
			now += seconds;
			foreach (var t in timers.Where(t => t.due <= now).ToList())
			{
				timers.Remove(t);
				t.act();
			}
			foreach (var name in new[] { "Update", "OnGUI", "OnGUI" })
			{
				guiPass = name == "Update" ? -1 : guiPass + 1;
				Labels.Clear();
				Buttons.Clear();
				foreach (var c in Objects.Where(g => g.activeSelf).SelectMany(g => g.components).ToList())
					Call(c, name);
			}
			pressed = null;
			key = null;
		}

		internal static void After(float seconds, Action act) { timers.Add((now + seconds, act)); }

		static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				After((routine.Current as WaitForSeconds)?.seconds ?? 0, () => Resume(routine));
		}

		internal static MethodInfo Method(object target, string name)
		{
			return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		internal static object Call(object target, string name, object value = null)
		{
			var m = Method(target, name);
			return m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}
