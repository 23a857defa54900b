// Stand-in for Unity's engine services: Time, Input, Application (scene loads, OpenURL),
// PlayerPrefs (kept in memory and saved to PlayerPrefs.txt in the working folder), Debug (lines
// to the console), Screen, GUILayout, and Resources (blank placeholders under Resources/).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew ();
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float realtimeSinceStartup { get { return (float) clock.Elapsed.TotalSeconds; } }
	}

	public enum KeyCode { C, V, X, Z }

	public struct Touch { }

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key) { return Host.keysDown.Contains (key); }
		public static bool GetMouseButtonUp (int button) { return button == 0 && Host.mouseUp; }
		public static Vector3 mousePosition { get { return Host.mousePosition; } }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel (string name) { Host.pendingLevel = name; }

		public static AsyncOperation LoadLevelAsync (string name)
		{
			AsyncOperation op = new AsyncOperation { level = name };
			Host.loads.Add (op);
			return op;
		}

		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }
	}

	/// <summary>Loads its scene at the end of a frame in which allowSceneActivation is true.</summary>
	public sealed class AsyncOperation
	{
		internal string level;
		public bool allowSceneActivation = true;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static bool dirty;
		static string FilePath { get { return Path.Combine (Environment.CurrentDirectory, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string> ();
					if (File.Exists (FilePath))
						foreach (string line in File.ReadAllLines (FilePath)) {
							int tab = line.IndexOf ('\t');
							if (tab > 0) values [line.Substring (0, tab)] = line.Substring (tab + 1);
						}
				}
				return values;
			}
		}

		public static bool HasKey (string key) { return Values.ContainsKey (key); }
		public static int GetInt (string key) { return Values.TryGetValue (key, out string v) && v.StartsWith ("i") ? int.Parse (v.Substring (1)) : 0; }
		public static void SetInt (string key, int value) { Values [key] = "i" + value; dirty = true; }
		public static string GetString (string key, string defaultValue = "") { return Values.TryGetValue (key, out string v) && v.StartsWith ("s") ? v.Substring (1) : defaultValue; }
		public static void SetString (string key, string value) { Values [key] = "s" + value.Replace ('\n', ' ').Replace ('\t', ' '); dirty = true; }

		public static void DeleteAll ()
		{
			Values.Clear ();
			dirty = false;
			File.Delete (FilePath);
		}

		public static void Save ()
		{
			if (!dirty) return;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> kv in Values) lines.Add (kv.Key + "\t" + kv.Value);
			File.WriteAllLines (FilePath, lines);
			dirty = false;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			string line = message == null ? "Null" : message.ToString ();
			Host.Log.Add (line);
			Console.WriteLine (line);
		}
		public static void LogError (object message) { Log (message); }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}

	public static class GUILayout
	{
		public static void Label (string text) { Host.Labels.Add (text); }
		/// <summary>True in the frame in which the host pressed the button with this label.</summary>
		public static bool Button (string text) { return Host.buttons.Contains (text); }
	}

	/// <summary>A placeholder NAME.prefab loads as a GameObject named NAME, NAME.controller as an
	/// animator controller; a name with no file loads null.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object> ();

		public static Object Load (string path)
		{
			if (loaded.TryGetValue (path, out Object asset)) return asset;
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources");
			if (File.Exists (Path.Combine (folder, path + ".prefab"))) asset = new GameObject (path, false);
			else if (File.Exists (Path.Combine (folder, path + ".controller"))) asset = new RuntimeAnimatorController { name = path };
			loaded [path] = asset;
			return asset;
		}
	}
}
