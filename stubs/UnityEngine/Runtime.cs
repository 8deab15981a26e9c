// Stand-in for Unity's runtime services: Time, Input, Screen, Debug, GUI, Application and
// PlayerPrefs. Nothing is drawn; what the game shows, opens or logs is kept by Host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		// Both are scaled by timeScale, as in Unity.
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		Escape,
		Mouse0,
		Mouse1
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Host.held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return Host.up.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return GetKeyDown(KeyCode.Mouse0 + button);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1920 by 1080 in this stub, unlike Unity, where both report the actual screen
		/// size.
		/// </summary>
		public static int width = 1920;
		public static int height = 1080;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.log(message == null ? "Null" : message.ToString());
		}

		/// <summary>
		/// These draw nothing in this stub, unlike Unity, which shows the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir)
		{
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration)
		{
		}

		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}

	public static class GUI
	{
		/// <summary>
		/// The position is ignored and nothing is drawn; the text is only added to Host.Labels.
		/// </summary>
		public static void Label(Rect position, string text)
		{
			Host.Labels.Add(text);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		/// <summary>
		/// A temporary folder in this stub, unlike Unity, where it names the game's data folder.
		/// </summary>
		public static string dataPath = Path.GetTempPath();
		public static NetworkReachability internetReachability;

		public static int loadedLevel { get; internal set; }

		// Ends the scene's objects, then the host builds scene index.
		public static void LoadLevel(int index)
		{
			Debug.Log("LoadLevel " + index);
			Host.load(index);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
			Host.Opened.Add(url);
		}

		public static void Quit()
		{
			Debug.Log("Quit");
			Host.Quit = true;
		}

		// The renderer is not rebuilt: the picture is a blank 1x1 placeholder PNG.
		public static void CaptureScreenshot(string filename, int superSize)
		{
			File.WriteAllBytes(filename, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGNgAAAAAgABSK+kcQAAAABJRU5ErkJggg=="));
		}
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		private static string file;

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key ?? "", out object v) && v is int i ? i : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key ?? ""] = value;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key ?? "", out object v) && v is string s ? s : "";
		}

		public static void SetString(string key, string value)
		{
			values[key ?? ""] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key ?? "");
		}

		// One line a key: the key, i or s, and the value, split by tabs.
		public static void Save()
		{
			if (file != null)
			{
				File.WriteAllLines(file, values.Select(p => p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value));
			}
		}

		internal static void load(string path)
		{
			values.Clear();
			file = path;
			if (path == null || !File.Exists(path))
			{
				return;
			}
			foreach (string[] f in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(f => f.Length == 3))
			{
				values[f[0]] = f[1] == "i" ? int.Parse(f[2]) : (object)f[2];
			}
		}
	}
}
