// The example host: does Unity's part (builds the scenes, runs the frames, feeds input)
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Each line of standard input is one frame, until input ends.
	/// </summary>
	public static void Main()
	{
		Load("menu");
		for (string line; (line = Console.ReadLine()) != null;)
			Frame(line);
	}

	// An object with these components; each Texture, GUIStyle and AudioClip field gets a blank placeholder named after it
	static GameObject Add(string name, params Type[] types)
	{
		var g = new GameObject(name);
		// Components are added as Select is enumerated, so each one gets its fields filled right
		// after being added.
		foreach (var c in types.Select(g.AddComponent))
			foreach (var f in c.GetType().GetFields().Where(f => new[] { typeof(Texture), typeof(GUIStyle), typeof(AudioClip) }.Contains(f.FieldType)))
			{
				var o = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				// Named after the field, so output such as PlayOneShot taunt shows which
				// placeholder was used.
				o.name = f.Name;
				f.SetValue(c, o);
			}
		return g;
	}

	// A prefab: kept out of the scene
	static GameObject Prefab(string name)
	{
		var p = Add(name, typeof(Rigidbody2D), typeof(Collider2D), typeof(KillEnemy));
		// Out of the scene, the prefab gets no messages and Find misses it; Instantiate puts each
		// copy in under the name plus (Clone).
		GameObject.scene.Remove(p);
		return p;
	}

	public static void Load(string level)
	{
		GameObject.scene.Clear();
		Application.loadedLevelName = level;
		// Cleared so that later frames do not load the level again.
		Application.next = null;
		if (level == "menu")
			Add("menu", typeof(MainMenu));
		else
		{
			var start = Add("start");
			var hero = Add("hero", typeof(Rigidbody2D), typeof(Collider2D), typeof(AudioSource), typeof(PlayerControl), typeof(touchMeMore), typeof(walkShootBoom), typeof(DistanceFromTo));
			hero.tag = "Player";
			var gun = Add("gun", typeof(Gun));
			Add("Score", typeof(GUIText), typeof(Score));
			Add("GameComplete", typeof(Collider2D));
			Add("enemy", typeof(Collider2D)).tag = "Enemy";
			Add("analytics", typeof(UnityAnalyticsIntegration)).GetComponent<UnityAnalyticsIntegration>().start = true;
			var touch = hero.GetComponent<touchMeMore>();
			touch.player = hero;
			touch.gun = gun;
			var walk = hero.GetComponent<walkShootBoom>();
			walk.player = hero;
			walk.gun = gun;
			var distance = hero.GetComponent<DistanceFromTo>();
			distance.from = start;
			distance.to = hero;
			hero.GetComponent<PlayerControl>().bomb = Prefab("bomb");
			gun.GetComponent<Gun>().bullet = Prefab("bullet");
		}
		// Sent after all links and prefabs are set, so Awake and Start can use them.
		Send("Awake");
		Send("Start");
	}

	static void Send(string message, object value = null)
	{
		// A snapshot, so handlers may create or destroy objects; new ones first hear the next
		// message.
		foreach (var g in GameObject.scene.ToArray())
			g.SendMessage(message, value);
	}

	static Vector2 At(string[] a) => new Vector2(float.Parse(a[1]), float.Parse(a[2]));

	// One frame: `touch X Y`, `click X Y`, `key L`, `move NAME Y`, `hit A B` or an empty line
	public static void Frame(string line)
	{
		var a = line.Split(' ');
		// Input lasts one frame: touches, click and held key reset unless this line sets them.
		Input.touches = a[0] == "touch" ? new[] { new Touch { position = At(a) } } : new Touch[0];
		GUI.click = a[0] == "click" ? At(a) : null;
		Input.held = a[0] == "key" ? Enum.Parse<KeyCode>(a[1]) : null;
		if (a[0] == "move")
			GameObject.Find(a[1]).transform.position.y = float.Parse(a[2]);
		if (a[0] == "hit")
		{
			GameObject x = GameObject.Find(a[1]), y = GameObject.Find(a[2]);
			x.SendMessage("OnTriggerEnter2D", y.GetComponent<Collider2D>());
			y.SendMessage("OnTriggerEnter2D", x.GetComponent<Collider2D>());
		}
		Send("Update");
		// GUI.Button throws unless inOnGUI is set.
		GUI.inOnGUI = true;
		Send("OnGUI");
		GUI.inOnGUI = false;
		foreach (var g in GameObject.scene.Select(g => g.GetComponent<GUIText>()).Where(t => t != null))
			Console.WriteLine(g.text);
		var hero = GameObject.Find("hero");
		if (hero != null)
			Console.WriteLine("hero velocity " + hero.GetComponent<Rigidbody2D>().velocity);
		// LoadLevel only records the name, so the level changes once the whole frame has run.
		if (Application.next != null)
			Load(Application.next);
	}
}
