// Stand-in for the Unity engine (UnityEngine), not the engine itself: the one host-side class. It
// runs frames of 0.02 s (Start, FixedUpdate and motion, Update, due Invokes and coroutines, OnGUI,
// then destroys and a pending level load), takes input and contacts, and keeps what was drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		/// <summary>The scene builder for each level, run by Application.LoadLevel.</summary>
		public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();
		/// <summary>Every line printed since the last Reset.</summary>
		public static readonly List<string> Log = new List<string>();
		internal static readonly List<GameObject> world = new List<GameObject>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<(MonoBehaviour target, IEnumerator routine, float time)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		internal static readonly List<Drawn> drawn = new List<Drawn>();
		internal static int? pendingLevel;
		internal static bool quit;

		/// <summary>What the last OnGUI pass drew, in order.</summary>
		public static IReadOnlyList<Drawn> Drawn => drawn;
		public static bool Quit => quit;

		/// <summary>The active object of that name, else of that tag, else an inactive one of that name.</summary>
		public static GameObject Find(string nameOrTag) =>
			GameObject.Find(nameOrTag) ?? GameObject.FindGameObjectWithTag(nameOrTag) ?? world.FirstOrDefault(g => g.name == nameOrTag);

		public static void Say(string line)
		{
			Console.WriteLine(line);
			Log.Add(line);
		}

		/// <summary>A fresh start: no objects, time 0, no prefs, no input, level 0.</summary>
		public static void Reset()
		{
			foreach (var list in new IList[] { world, destroys, invokes, routines, drawn, Log })
				list.Clear();
			kept.Clear();
			PlayerPrefs.values.Clear();
			Physics.ignored.Clear();
			Input.finger = null;
			Input.held = KeyCode.None;
			Input.clicked = Input.keyDown = quit = false;
			pendingLevel = null;
			Time.time = 0;
			Application.loadedLevel = 0;
		}

		/// <summary>Destroys every object not kept through loads, then runs the level's builder.</summary>
		public static void Load(int level)
		{
			Say("load level " + level);
			foreach (var g in world.Where(g => !kept.Contains(g)).ToList())
				Remove(g);
			Application.loadedLevel = level;
			Levels[level]();
		}

		internal static void Wake(GameObject g)
		{
			foreach (var b in g.Tree().Where(c => c.activeInHierarchy).SelectMany(c => c.components.OfType<MonoBehaviour>()).Where(b => !b.awoken).ToList())
			{
				b.awoken = true;
				b.Call("Awake");
			}
		}

		/// <summary>Calls method (after Start, on a script's first call) on every script of every active object.</summary>
		static void Each(string method)
		{
			foreach (var b in world.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				if (!b.destroyed && b.gameObject.activeInHierarchy)
				{
					if (!b.started)
					{
						b.started = true;
						b.Call("Start");
					}
					if (method != null)
						b.Call(method);
				}
		}

		internal static void Resume(MonoBehaviour target, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((target, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : Step / 2)));
		}

		/// <summary>Runs one frame.</summary>
		public static void Frame()
		{
			Time.time += Step;
			Each(null);
			Each("FixedUpdate");
			foreach (var g in world.Where(g => g.activeInHierarchy && g.rigidbody != null))
				g.transform.position += g.rigidbody.velocity * Step;
			Each("Update");
			foreach (var g in world.Where(g => g.activeInHierarchy))
			{
				var agent = g.GetComponent<NavMeshAgent>();
				if (agent != null && agent.hasPath && !agent.stopped)
				{
					Vector3 way = agent.target - g.transform.position;
					float move = Math.Min(agent.speed * Step, way.magnitude);
					if (move > 0)
						g.transform.position += way * (move / way.magnitude);
				}
			}
			foreach (var i in invokes.Where(i => i.time <= Time.time).ToList())
			{
				invokes.Remove(i);
				if (i.target.gameObject.activeInHierarchy)
					i.target.Call(i.method);
			}
			foreach (var r in routines.Where(r => r.time <= Time.time).ToList())
			{
				routines.Remove(r);
				if (r.target.gameObject.activeInHierarchy)
					Resume(r.target, r.routine);
			}
			drawn.Clear();
			GUI.click = Input.clicked ? new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) : null;
			Each("OnGUI");
			// GUI textures and texts lie under what OnGUI draws.
			var under = new List<Drawn>();
			foreach (var g in world.Where(g => g.activeInHierarchy))
			{
				if (g.guiTexture != null && g.guiTexture.pixelInset.width > 0)
					under.Add(new Drawn { kind = "texture", text = g.guiTexture.texture?.name, rect = g.guiTexture.pixelInset });
				if (!string.IsNullOrEmpty(g.guiText?.text))
					under.Add(new Drawn { kind = "text", text = g.guiText.text });
			}
			drawn.InsertRange(0, under);
			foreach (var d in destroys.Where(d => d.time <= Time.time).ToList())
			{
				destroys.Remove(d);
				if (d.target is GameObject g)
					Remove(g);
				else if (d.target is Component c)
					c.gameObject.components.Remove(c);
				d.target.destroyed = true;
			}
			if (pendingLevel is int level)
			{
				pendingLevel = null;
				Load(level);
			}
			Input.clicked = Input.keyDown = false;
		}

		static void Remove(GameObject g)
		{
			foreach (var o in g.Tree())
			{
				world.Remove(o);
				kept.Remove(o);
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
		}

		/// <summary>Runs frames for the given seconds, at least one.</summary>
		public static void Run(float seconds)
		{
			for (int i = Math.Max(1, (int)Math.Round(seconds / Step)); i > 0 && !quit; i--)
				Frame();
		}

		/// <summary>A finger at GUI point x, y (from the top) for the given seconds; its first frame is also a click there.</summary>
		public static void Touch(float x, float y, float seconds = 0)
		{
			Input.finger = new Vector2(x, Screen.height - y);
			Input.mousePosition = new Vector3(x, Screen.height - y, 0);
			Input.clicked = true;
			Run(seconds);
			Input.finger = null;
		}

		/// <summary>The key held for the given seconds; its first frame is a key down.</summary>
		public static void Key(KeyCode key, float seconds = 0)
		{
			Input.held = key;
			Input.keyDown = true;
			Run(seconds);
			Input.held = KeyCode.None;
		}

		/// <summary>OnCollisionEnter to a's scripts, b being the other object, unless the pair is ignored; then one frame.</summary>
		public static void Hit(GameObject a, GameObject b)
		{
			if (Physics.ignored.Contains((a.collider, b.collider)))
				Say("no contact: collisions between them are ignored");
			else
				a.Send("OnCollisionEnter", new Collision { gameObject = b, collider = b.collider });
			Frame();
		}

		/// <summary>OnTriggerEnter to a's scripts with b's collider; then one frame.</summary>
		public static void Enter(GameObject a, GameObject b)
		{
			a.Send("OnTriggerEnter", b.collider);
			Frame();
		}
	}
}
