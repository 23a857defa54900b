// Stand-in for the Unity player loop and the part of the engine a scene host drives: frames that
// send Awake, Start, Update, LateUpdate and OnGUI, Invoke timers and coroutines on scaled time,
// Destroy and scene loads at the end of the frame, and the input a player gives. Tests and the
// example call Host to do Unity's part: build a scene's objects when told its name, run frames,
// hold a key, release the mouse at a point, press an OnGUI button, and start clean.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Seconds of one frame before Time.timeScale.</summary>
		public const float FrameTime = 0.02f;
		/// <summary>Told the name of each scene as it loads, once the old scene's objects are gone.</summary>
		public static Action<string> SceneLoaded;
		/// <summary>Every line that Debug.Log and Debug.LogError wrote.</summary>
		public static readonly List<string> Log = new List<string> ();
		/// <summary>Exceptions that the game's messages threw; Unity logs them and goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception> ();
		/// <summary>What GUILayout.Label showed in the last frame.</summary>
		public static readonly List<string> Labels = new List<string> ();

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		internal static readonly List<Timer> timers = new List<Timer> ();
		internal static readonly List<Coroutine> routines = new List<Coroutine> ();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		internal static readonly HashSet<string> buttons = new HashSet<string> ();
		internal static bool mouseUp;
		internal static Vector3 mousePosition;
		internal static string pendingLevel;
		internal static int Frames { get; private set; }
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		internal sealed class Timer
		{
			internal readonly MonoBehaviour owner;
			internal readonly string method;
			internal float due;
			internal readonly float rate;
			internal Timer (MonoBehaviour owner, string method, float due, float rate) { this.owner = owner; this.method = method; this.due = due; this.rate = rate; }
		}

		public static void HoldKey (KeyCode key) { keysDown.Add (key); }
		public static void ReleaseMouse (Vector3 screenPoint) { mouseUp = true; mousePosition = screenPoint; }
		public static void PressButton (string label) { buttons.Add (label); }

		/// <summary>Runs frames until the given seconds of unscaled frame time have passed.</summary>
		public static void Run (float seconds)
		{
			for (int n = (int) Math.Ceiling (seconds / FrameTime - 1e-4); n > 0; n--) Frame ();
		}

		public static void Frame ()
		{
			Frames++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Labels.Clear ();
			foreach (MonoBehaviour mb in Behaviours ())
				if (!mb.awoken && mb.gameObject.activeInHierarchy) { mb.awoken = true; Call (mb, "Awake", null); }
			foreach (MonoBehaviour mb in Behaviours ())
				if (mb.awoken && !mb.started && Live (mb)) { mb.started = true; Call (mb, "Start", null); }
			Send ("Update");
			foreach (GameObject go in objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray ()) {
						if (c is Animator a && a.enabled) a.Step (Time.deltaTime);
						if (c is Rigidbody body) body.Step (Time.deltaTime);
					}
			RunTimers ();
			foreach (Coroutine c in routines.ToArray ()) {
				if (c.done || !c.owner || !c.owner.gameObject.activeInHierarchy) routines.Remove (c);
				else if (Time.time >= c.resumeAt && c.frame < Frames) Guard (c.owner, "coroutine", c.Step);
			}
			Send ("LateUpdate");
			Send ("OnGUI");
			keysDown.Clear ();
			buttons.Clear ();
			mouseUp = false;
			EndOfFrame ();
		}

		/// <summary>
		/// Does a scene's wiring for the fields left unset: each public GameObject, component, clip
		/// or sprite field gets a new blank object named after the field (a component on a new
		/// GameObject of that name), as a scene would have referenced one; an array field an empty array. Fields named in unset stay empty.
		/// </summary>
		public static T Wire<T> (T component, params string[] unset) where T : Component
		{
			foreach (FieldInfo f in component.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
				if (f.GetValue (component) is Object set && set || Array.IndexOf (unset, f.Name) >= 0) continue;
				if (f.FieldType == typeof (GameObject)) f.SetValue (component, new GameObject (f.Name));
				else if (typeof (Component).IsAssignableFrom (f.FieldType)) f.SetValue (component, new GameObject (f.Name).AddComponent (f.FieldType));
				else if (f.FieldType.IsArray && f.GetValue (component) == null) f.SetValue (component, Array.CreateInstance (f.FieldType.GetElementType (), 0));
				else if (f.FieldType == typeof (AudioClip) || f.FieldType == typeof (Sprite)) {
					Object asset = (Object) Activator.CreateInstance (f.FieldType);
					asset.name = f.Name;
					f.SetValue (component, asset);
				}
			}
			return component;
		}

		/// <summary>Clears the scene, timers, time, input, the log and the saved prefs.</summary>
		public static void Reset ()
		{
			foreach (GameObject go in objects.ToArray ()) Remove (go);
			destroyQueue.Clear ();
			timers.Clear ();
			routines.Clear ();
			loads.Clear ();
			keysDown.Clear ();
			buttons.Clear ();
			mouseUp = false;
			pendingLevel = null;
			Time.time = 0;
			Time.timeScale = 1;
			Application.loadedLevelName = "";
			Log.Clear ();
			Errors.Clear ();
			PlayerPrefs.DeleteAll ();
		}

		static IEnumerable<MonoBehaviour> Behaviours ()
		{
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components.ToArray ())
					if (c is MonoBehaviour mb && mb) yield return mb;
		}

		static bool Live (MonoBehaviour mb) { return mb && mb.enabled && mb.gameObject.activeInHierarchy; }

		static void Send (string message)
		{
			foreach (MonoBehaviour mb in Behaviours ())
				if (mb.started && Live (mb)) Call (mb, message, null);
		}

		static void RunTimers ()
		{
			for (int guard = 0; guard < 1000; guard++) {
				Timer next = null;
				foreach (Timer t in timers)
					if (t.due <= Time.time + 1e-4f && (next == null || t.due < next.due)) next = t;
				if (next == null) return;
				if (next.rate > 0) next.due += next.rate; else timers.Remove (next);
				if (next.owner) Call (next.owner, next.method, null);
				else timers.Remove (next);
			}
		}

		/// <summary>Calls a method by name, private or inherited, with no argument or the one given.</summary>
		internal static object Call (MonoBehaviour mb, string name, object arg)
		{
			string key = mb.GetType ().FullName + "." + name;
			if (!methods.TryGetValue (key, out MethodInfo m)) {
				for (Type t = mb.GetType (); m == null && t != null; t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == name && candidate.GetParameters ().Length <= 1) { m = candidate; break; }
				methods [key] = m;
			}
			if (m == null) return null;
			object result = null;
			ParameterInfo[] parameters = m.GetParameters ();
			object[] args = parameters.Length == 0 ? null : new[] { arg ?? (parameters [0].HasDefaultValue ? parameters [0].DefaultValue : null) };
			Guard (mb, name, () => result = m.Invoke (mb, args));
			return result;
		}

		static void Guard (MonoBehaviour mb, string what, Action action)
		{
			try {
				action ();
			} catch (Exception e) {
				Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Errors.Add (cause);
				Debug.LogError (cause.GetType ().Name + " in " + mb.GetType ().Name + "." + what + ": " + cause.Message);
			}
		}

		static void EndOfFrame ()
		{
			foreach (Object o in destroyQueue.ToArray ()) {
				if (o is GameObject go) Remove (go);
				else if (o is Component c && c) {
					c.gameObject.components.Remove (c);
					Gone (c);
				}
			}
			destroyQueue.Clear ();
			foreach (AsyncOperation op in loads.ToArray ())
				if (op.allowSceneActivation) { loads.Remove (op); pendingLevel = op.level; }
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject go in objects.ToArray ())
					if (go.transform.parent == null && !go.kept) Remove (go);
				Application.loadedLevelName = level;
				SceneLoaded?.Invoke (level);
			}
			PlayerPrefs.Save ();
		}

		static void Remove (GameObject go)
		{
			if (!go) return;
			foreach (Transform child in go.transform.children.ToArray ()) Remove (child.gameObject);
			if (go.transform.parent != null) go.transform.parent.children.Remove (go.transform);
			objects.Remove (go);
			go.destroyed = true;
			foreach (Component c in go.components) Gone (c);
		}

		static void Gone (Component c)
		{
			if (c is MonoBehaviour mb && mb.awoken) Call (mb, "OnDestroy", null);
			c.destroyed = true;
			timers.RemoveAll (t => t.owner == c);
		}

	}
}
