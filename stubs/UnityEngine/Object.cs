// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour): only the members the game's scripts use, with Unity's names and life cycle.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed or missing object is false, as in Unity.
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Host.doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			active = value;
			foreach (MonoBehaviour b in transform.subtree().SelectMany(t => t.gameObject.behaviours()).ToList())
			{
				Host.refresh(b);
			}
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				Host.behaviours.Add(b);
			}
			return c;
		}

		// Reaches private methods too, on every script of this object, as Unity's SendMessage does.
		public void SendMessage(string methodName)
		{
			receive(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			receive(methodName, value);
		}

		private void receive(string methodName, params object[] args)
		{
			if (!Host.send(this, methodName, args))
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal IEnumerable<MonoBehaviour> behaviours()
		{
			return components.OfType<MonoBehaviour>();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				isEnabled = value;
				if (this is MonoBehaviour b)
				{
					Host.refresh(b);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		// born: its scene has had a frame; on: OnEnable was sent and OnDisable not since.
		internal bool born, awoken, started, on;

		public void Invoke(string methodName, float time)
		{
			IEnumerator later()
			{
				yield return new WaitForSeconds(time);
				Host.call(this, methodName);
			}
			StartCoroutine(later());
		}

		// Runs to the first yield at once, then on after Update each frame, as Unity does.
		public void StartCoroutine(IEnumerator routine)
		{
			Host.start(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
