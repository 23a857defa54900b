// Stand-in for Unity's object model: Object (destroyed objects compare equal to null and false),
// GameObject with its components, tag and active state, Component, Behaviour, MonoBehaviour with
// Invoke and coroutines, Transform with its parent chain, RectTransform and ScriptableObject.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		readonly int id = ++lastId;
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }
		public int GetInstanceID () { return id; }
		public override string ToString () { return name; }

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b)
		{
			bool aGone = !a, bGone = !b;
			return aGone || bGone ? aGone && bGone : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object other ? this == other : o == null && !this; }
		public override int GetHashCode () { return id; }

		/// <summary>
		/// Only a GameObject can be cloned here; any other Object throws InvalidCastException,
		/// unlike Unity, which also clones a component's GameObject and returns the copied
		/// component.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject) original).Clone (null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>Takes effect at the end of the frame, as in Unity.</summary>
		public static void Destroy (Object obj) { if (obj) Host.destroyQueue.Add (obj); }

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component).gameObject;
			go.transform.root.gameObject.kept = true;
		}

		/// <summary>
		/// Only components are searched, so asking for GameObject gives an empty array, unlike
		/// Unity, which returns the active GameObjects.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Object
		{
			List<T> found = new List<T> ();
			foreach (GameObject go in Host.objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T t && c) found.Add (t);
			return found.ToArray ();
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T> () where T : ScriptableObject, new() { return new T { name = typeof (T).Name }; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name) : this (name, true) { }

		/// <summary>An object outside the scene (a loaded prefab) gets no messages until it is instantiated.</summary>
		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			Attach (new Transform ());
			if (inScene) Host.objects.Add (this);
		}

		public Transform transform { get { return (Transform) components [0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only the flag changes; no OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T t && c) return t;
			return default (T);
		}
		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c) && c) return c;
			return null;
		}
		public T[] GetComponents<T> ()
		{
			List<T> found = new List<T> ();
			foreach (Component c in components)
				if (c is T t && c) found.Add (t);
			return found.ToArray ();
		}
		public T[] GetComponentsInChildren<T> ()
		{
			List<T> found = new List<T> ();
			if (activeInHierarchy) {
				found.AddRange (GetComponents<T> ());
				foreach (Transform child in transform.children.ToArray ())
					found.AddRange (child.gameObject.GetComponentsInChildren<T> ());
			}
			return found.ToArray ();
		}
		public T GetComponentInChildren<T> ()
		{
			T[] found = GetComponentsInChildren<T> ();
			return found.Length > 0 ? found [0] : default (T);
		}

		public T AddComponent<T> () where T : Component { return (T) AddComponent (typeof (T)); }

		/// <summary>Adds what the type's RequireComponent attributes ask for first; a Transform type replaces the transform.</summary>
		public Component AddComponent (Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (need.requiredComponent) == null) AddComponent (need.requiredComponent);
			Component added = (Component) Activator.CreateInstance (type);
			if (added is Transform t) {
				if (type.IsInstanceOfType (transform)) return transform;
				t.Take (transform);
				components [0] = t;
				t.go = this;
				return t;
			}
			Attach (added);
			return added;
		}

		void Attach (Component c) { c.go = this; components.Add (c); }

		/// <summary>Calls the method of that name on every component that has one, private ones too.</summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour mb) Host.Call (mb, methodName, value);
		}

		/// <summary>
		/// Matches the whole name only; a path with slashes finds nothing, unlike Unity, which
		/// searches by hierarchy path.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (GameObject go in Host.objects)
				if (go.name == name && go.activeInHierarchy && go) return go;
			return null;
		}

		internal GameObject Clone (Transform parent)
		{
			GameObject copy = new GameObject (parent != null ? name : name + "(Clone)");
			copy.tag = tag;
			copy.active = active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			if (parent != null) copy.transform.SetParent (parent, false);
			// Components are shallow member-wise copies, so any field referring to an object in
			// the original hierarchy still points at the original, unlike Unity, which redirects
			// such references to the copies.
			foreach (Component c in components)
				if (!(c is Transform)) {
					Component cc = c.Copy ();
					cc.destroyed = false;
					copy.Attach (cc);
				}
			foreach (Transform child in transform.children)
				child.gameObject.Clone (copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T> () { return go.GetComponent<T> (); }
		public T[] GetComponents<T> () { return go.GetComponents<T> (); }
		public T[] GetComponentsInChildren<T> () { return go.GetComponentsInChildren<T> (); }
		public void SendMessage (string methodName, object value = null) { go.SendMessage (methodName, value); }
		internal virtual Component Copy () { return (Component) MemberwiseClone (); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field, so enabling or disabling sends no OnEnable or OnDisable, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time) { Host.timers.Add (new Host.Timer (this, methodName, Time.time + time, -1)); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Host.timers.Add (new Host.Timer (this, methodName, Time.time + time, repeatRate)); }
		public void CancelInvoke () { Host.timers.RemoveAll (t => t.owner == this); }
		public void CancelInvoke (string methodName) { Host.timers.RemoveAll (t => t.owner == this && t.method == methodName); }

		public Coroutine StartCoroutine (string methodName) { return StartCoroutine ((IEnumerator) Host.Call (this, methodName, null)); }
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Host.routines.Add (c);
			c.Step ();
			return c;
		}

		public static void print (object message) { Debug.Log (message); }

		internal override Component Copy ()
		{
			MonoBehaviour copy = (MonoBehaviour) base.Copy ();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent { get { return parentTransform; } set { SetParent (value, true); } }

		public void SetParent (Transform newParent, bool worldPositionStays)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			if (parentTransform != null) parentTransform.children.Remove (this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add (this);
			if (worldPositionStays) { position = p; rotation = r; }
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public Transform GetChild (int index) { return children [index]; }
		public void SetAsLastSibling ()
		{
			if (parentTransform == null) return;
			parentTransform.children.Remove (this);
			parentTransform.children.Add (this);
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint (localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint (value); }
		}
		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler (value); } }
		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale (parentTransform.lossyScale, localScale); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint (Vector3 p) { return position + rotation * Vector3.Scale (lossyScale, p); }
		public Vector3 InverseTransformPoint (Vector3 p)
		{
			Vector3 s = lossyScale, local = Quaternion.Inverse (rotation) * (p - position);
			return new Vector3 (local.x / s.x, local.y / s.y, local.z / s.z);
		}

		/// <summary>Turns about the object's own axes, in degrees.</summary>
		public void Rotate (float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle); }
		/// <summary>Turns to face the target's position, keeping world up.</summary>
		public void LookAt (Transform target) { rotation = Quaternion.LookRotation (target.position - position, Vector3.up); }

		internal void Take (Transform old)
		{
			localPosition = old.localPosition;
			localRotation = old.localRotation;
			localScale = old.localScale;
			parentTransform = old.parentTransform;
			if (parentTransform != null) parentTransform.children [parentTransform.children.IndexOf (old)] = this;
			children.AddRange (old.children);
			foreach (Transform child in children) child.parentTransform = this;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta = new Vector2 (100, 100);
		public Vector2 anchoredPosition {
			get { return localPosition; }
			set { localPosition = new Vector3 (value.x, value.y, localPosition.z); }
		}
		/// <summary>
		/// Always centred on the transform's origin, because this stub has no pivot; in Unity the
		/// rect depends on the pivot.
		/// </summary>
		public Rect rect { get { return new Rect (-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y); } }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type requiredComponent;
		public RequireComponent (Type requiredComponent) { this.requiredComponent = requiredComponent; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu (string menuName) { }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int frame;
		internal bool done;

		internal void Step ()
		{
			frame = Host.Frames;
			if (!routine.MoveNext ()) { done = true; return; }
			// Only WaitForSeconds delays the routine; a yielded Coroutine or other value resumes
			// at the current time instead of waiting for it, as Unity would.
			resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
