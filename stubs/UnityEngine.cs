// Stand-in for the Unity engine: only what the scripts and the example host call
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Copies a GameObject, with copies of its components, into the scene, and prints its name
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var o = (GameObject)original;
			var g = new GameObject(o.name + "(Clone)") { tag = o.tag };
			// The rotation is ignored, unlike Unity.
			g.transform.position = position;
			foreach (var c in o.parts)
			{
				var k = (Component)c.MemberwiseClone();
				k.gameObject = g;
				g.parts.Add(k);
			}
			Console.WriteLine("Instantiate " + g.name);
			return g;
		}

		/// <summary>
		/// Removes a GameObject from the scene at once, where Unity delays destruction until after
		/// the current Update loop; a component given here is ignored, where Unity would destroy
		/// it.
		/// </summary>
		public static void Destroy(Object o) => GameObject.scene.Remove(o as GameObject);
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		public string tag;
		public Transform transform = new Transform();
		public List<Component> parts = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.Find(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => scene.Find(g => g.tag == tag);

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			parts.Add(c);
			return c;
		}

		public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

		// Calls the method of that name, public or private, on each component
		public void SendMessage(string method, object value = null)
		{
			foreach (var c in parts.ToArray())
				c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, value == null ? null : new[] { value });
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public GUIText guiText => GetComponent<GUIText>();
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) => Console.WriteLine(message);

		// Runs the routine through at once
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext()) ;
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collider2D : Component { }
	public class GUIText : Component { public string text; }
	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip.name);
	}

	public class AudioClip : Object { }
	public class Texture : Object { }
	public class GUIStyle : Object { }
	/// <summary>
	/// The seconds are ignored, so under StartCoroutine a wait takes no time, unlike Unity.
	/// </summary>
	public class WaitForSeconds { public WaitForSeconds(float seconds) { } }
	public struct Quaternion { }
	public struct Vector3 { public float x, y, z; }
	public struct Touch { public Vector2 position; }
	public enum KeyCode { L }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => $"({x}, {y})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size, where Unity reports the real screen.
		/// </summary>
		public static int width = 1920, height = 1080;
	}

	public static class Input
	{
		public static Touch[] touches = { };
		public static KeyCode? held;
		public static bool GetKey(KeyCode key) => held == key;
	}

	// Prints each control; a button answers true when this frame's click (y from the top) falls in it.
	// As in Unity, a control outside OnGUI throws
	public static class GUI
	{
		public static Vector2? click;
		public static bool inOnGUI;

		public static void DrawTexture(Rect r, Texture t) => Console.WriteLine($"DrawTexture {t.name} {r}");
		public static bool RepeatButton(Rect r, string text, GUIStyle s) => Button(r, text, s);

		public static bool Button(Rect r, string text, GUIStyle s)
		{
			if (!inOnGUI)
				throw new ArgumentException("GUI functions can only be called from OnGUI");
			Console.WriteLine($"Button {s.name} {r} {text.Replace('\n', ' ')}");
			return click.HasValue && r.Contains(click.Value);
		}
	}

	public static class Application
	{
		public static string loadedLevelName, next;
		public static void LoadLevel(string name) => next = name;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept only in memory, where Unity stores preferences across runs.
		/// </summary>
		static Dictionary<string, int> saved = new Dictionary<string, int>();
		public static int GetInt(string key) => saved.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => saved[key] = value;
	}
}
