// Stand-in for the Unity player's own part: the frame loop and the life cycle of scripts, input,
// the prefs file and the scene loader. A console program or a test plays the player through Host:
// it runs frames, presses keys, taps and touches objects, resets everything, and reads back what
// the game opened, quit, showed or logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		// Builds the scene that Application.LoadLevel asks for, after the old scene has ended.
		public static Action<int> SceneLoader;
		public static Action<string> OnLog;
		public static readonly List<string> Logs = new List<string>();
		public static readonly List<string> Opened = new List<string>();
		public static readonly List<string> Labels = new List<string>();
		public static bool Quit;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private static int frameCount;

		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float at;
			public int frame;
		}

		/// <summary>
		/// One frame: scripts built since the last frame wake (Awake, OnEnable), then Start, Update,
		/// coroutines and invokes, LateUpdate, OnGUI, and the destroys that are due.
		/// </summary>
		public static void Frame(float seconds = 0.02f)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in behaviours.Where(b => !b.born).ToList())
			{
				b.born = true;
				refresh(b);
			}
			each(b => !b.started, b => { b.started = true; call(b, "Start"); });
			each(b => true, b => call(b, "Update"));
			foreach (Routine r in routines.ToList())
			{
				if (r.frame < frameCount && r.at <= Time.time)
				{
					resume(r);
				}
			}
			each(b => true, b => call(b, "LateUpdate"));
			Labels.Clear();
			each(b => true, b => call(b, "OnGUI"));
			foreach (KeyValuePair<Object, float> d in doomed.Where(d => d.Value <= Time.time).ToList())
			{
				doomed.Remove(d);
				end(d.Key);
			}
			down.Clear();
			up.Clear();
		}

		public static void Press(KeyCode key)
		{
			held.Add(key);
			down.Add(key);
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
			up.Add(key);
		}

		// A finger pressed and lifted on the object, as the engine's mouse messages tell it.
		public static void Tap(GameObject target)
		{
			send(target, "OnMouseDown");
			send(target, "OnMouseUp");
			send(target, "OnMouseUpAsButton");
		}

		// other enters trigger's collider; both are told, as in Unity.
		public static void Enter(GameObject trigger, GameObject other)
		{
			send(trigger, "OnTriggerEnter", other.GetComponent<Collider>());
			send(other, "OnTriggerEnter", trigger.GetComponent<Collider>());
		}

		// Names the file that PlayerPrefs.Save writes, and reads what it holds.
		public static void UsePrefs(string path)
		{
			PlayerPrefs.load(path);
		}

		/// <summary>
		/// Ends every object (OnDisable, OnDestroy) and clears time, input, prefs, logs and the
		/// other stand-ins, so a test starts from a clean engine.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList())
			{
				end(g);
			}
			objects.Clear();
			behaviours.Clear();
			doomed.Clear();
			routines.Clear();
			held.Clear();
			down.Clear();
			up.Clear();
			Logs.Clear();
			Opened.Clear();
			Labels.Clear();
			Quit = false;
			SceneLoader = null;
			OnLog = null;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			Application.internetReachability = NetworkReachability.NotReachable;
			PlayerPrefs.load(null);
			MoPubAndroid.reset();
			Store.PaidProduct = null;
		}

		internal static void log(string message)
		{
			Logs.Add(message);
			OnLog?.Invoke(message);
		}

		internal static void load(int index)
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList())
			{
				end(g);
			}
			doomed.Clear();
			Application.loadedLevel = index;
			SceneLoader?.Invoke(index);
		}

		// Sends Awake, OnEnable or OnDisable as the script's object and enabled flag now stand.
		internal static void refresh(MonoBehaviour b)
		{
			if (!b.born || b.destroyed)
			{
				return;
			}
			bool active = b.gameObject.activeInHierarchy;
			if (active && !b.awoken)
			{
				b.awoken = true;
				call(b, "Awake");
			}
			bool live = active && b.enabled && b.awoken;
			if (live != b.on)
			{
				b.on = live;
				call(b, live ? "OnEnable" : "OnDisable");
			}
		}

		internal static void start(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			resume(r);
		}

		private static void resume(Routine r)
		{
			if (!r.owner || !r.owner.gameObject.activeInHierarchy || !r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			r.frame = frameCount;
			r.at = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
		}

		private static void each(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> act)
		{
			foreach (MonoBehaviour b in behaviours.ToList())
			{
				if (b.on && when(b))
				{
					act(b);
				}
			}
		}

		// Calls the method on every script of the object; false when none has it.
		internal static bool send(GameObject target, string name, params object[] args)
		{
			bool received = false;
			foreach (MonoBehaviour b in target.behaviours().ToList())
			{
				received |= call(b, name, args);
			}
			return received;
		}

		// Calls the script's method of that name, private or inherited, if it has one.
		internal static bool call(object target, string name, params object[] args)
		{
			string key = target.GetType().FullName + "." + name + "/" + args.Length;
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = target.GetType(); t != null && m == null; t = t.BaseType)
				{
					m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				}
				methods[key] = m;
			}
			try
			{
				m?.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return m != null;
		}

		private static void end(Object o)
		{
			if (!o)
			{
				return;
			}
			GameObject g = o as GameObject;
			List<Component> parts = g ? g.transform.subtree().SelectMany(t => t.gameObject.components).ToList() : new List<Component> { (Component)o };
			foreach (Component c in parts)
			{
				if (c is MonoBehaviour b)
				{
					if (b.on)
					{
						b.on = false;
						call(b, "OnDisable");
					}
					if (b.awoken)
					{
						call(b, "OnDestroy");
					}
					behaviours.Remove(b);
				}
				c.destroyed = true;
			}
			if (!g)
			{
				parts[0].gameObject.components.Remove(parts[0]);
				return;
			}
			foreach (Transform t in g.transform.subtree().ToList())
			{
				t.gameObject.destroyed = true;
				objects.Remove(t.gameObject);
			}
			g.transform.parent = null;
		}
	}
}
