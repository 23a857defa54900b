// Stand-in for Unity's built-in components and assets: Animator (parameters, layer weights and
// a current state that returns to "Grounded" after a second), Rigidbody (velocity moved each
// frame; no simulated physics), colliders, Physics.Raycast against BoxColliders, Camera,
// AudioSource (logs what it plays), meshes (16-bit indices by default), materials, clips and
// sprites as plain named objects.
using System.Collections.Generic;

namespace UnityEngine
{
	public class RuntimeAnimatorController : Object { }

	public struct AnimatorStateInfo
	{
		readonly string state;
		/// <summary>Seconds spent in the state.</summary>
		public readonly float normalizedTime;
		internal AnimatorStateInfo (string state, float normalizedTime) { this.state = state; this.normalizedTime = normalizedTime; }
		public bool IsName (string name) { return name == state; }
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		readonly Dictionary<string, int> integers = new Dictionary<string, int> ();
		readonly Dictionary<int, float> weights = new Dictionary<int, float> ();
		string state = "Grounded";
		float stateTime;

		public void SetInteger (string name, int value) { integers [name] = value; }
		public int GetInteger (string name) { return integers.TryGetValue (name, out int v) ? v : 0; }
		public void SetLayerWeight (int layerIndex, float weight) { weights [layerIndex] = weight; }
		/// <summary>
		/// transitionDuration is ignored and the state switches at once, unlike Unity, where a
		/// cross-fade blends over that time before the new state becomes current.
		/// </summary>
		public void CrossFade (string stateName, float transitionDuration) { state = stateName; stateTime = 0; }
		/// <summary>
		/// layerIndex is ignored, so every layer reports the one shared state; Unity keeps a state
		/// per layer.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) { return new AnimatorStateInfo (state, stateTime); }

		internal void Step (float dt)
		{
			stateTime += dt;
			if (state != "Grounded" && stateTime >= 1) { state = "Grounded"; stateTime = 0; }
		}

		internal override Component Copy ()
		{
			Animator copy = new Animator { runtimeAnimatorController = runtimeAnimatorController, enabled = enabled };
			return copy;
		}
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool isKinematic;

		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (mode == ForceMode.Impulse) velocity += force / mass;
			else if (mode == ForceMode.Acceleration) velocity += force * Time.deltaTime;
			else if (mode == ForceMode.VelocityChange) velocity += force;
			else velocity += force / mass * Time.deltaTime;
		}

		internal void Step (float dt) { if (!isKinematic) transform.position += velocity * dt; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class MeshCollider : Collider { }

	public class Collision
	{
		public readonly Collider collider;
		public Collision (Collider collider) { this.collider = collider; }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>The nearest active, enabled BoxCollider that the ray crosses (axis-aligned box, scaled).</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = default (RaycastHit);
			float best = float.MaxValue;
			foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider> ()) {
				if (!box.enabled) continue;
				Vector3 c = box.transform.TransformPoint (box.center), half = Vector3.Scale (box.size, box.transform.lossyScale) * 0.5f;
				// near starts at 0, so a ray whose origin lies inside a box hits it at distance 0.
				// Unity's Raycast does not detect a collider that contains the origin. The box's
				// rotation is also ignored here.
				float near = 0, far = float.MaxValue;
				bool crosses = true;
				for (int i = 0; i < 3 && crosses; i++) {
					float lo = c [i] - System.Math.Abs (half [i]), hi = c [i] + System.Math.Abs (half [i]);
					if (System.Math.Abs (ray.direction [i]) < 1e-6f) crosses = ray.origin [i] >= lo && ray.origin [i] <= hi;
					else {
						float t1 = (lo - ray.origin [i]) / ray.direction [i], t2 = (hi - ray.origin [i]) / ray.direction [i];
						near = System.Math.Max (near, System.Math.Min (t1, t2));
						far = System.Math.Min (far, System.Math.Max (t1, t2));
						crosses = near <= far;
					}
				}
				if (crosses && near < best) {
					best = near;
					hit = new RaycastHit { collider = box, distance = near, point = ray.origin + ray.direction * near };
				}
			}
			return hit.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The first active, enabled camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (Camera c in Object.FindObjectsOfType<Camera> ())
					if (c.enabled && c.tag == "MainCamera") return c;
				return null;
			}
		}
		/// <summary>Straight ahead from the screen point, at the camera's depth.</summary>
		public Ray ScreenPointToRay (Vector3 position) { return new Ray (new Vector3 (position.x, position.y, transform.position.z), transform.forward); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play () { Debug.Log ("Audio plays " + (clip ? clip.name : "nothing")); }
		public void PlayOneShot (AudioClip clip) { Debug.Log ("Audio plays " + (clip ? clip.name : "nothing")); }
	}

	public class Sprite : Object { }
	public class Texture2D : Object { }
	public class Shader : Object
	{
		/// <summary>
		/// Any name yields a shader here, unlike Unity, where Shader.Find returns null for a name
		/// it cannot find.
		/// </summary>
		public static Shader Find (string name) { return new Shader { name = name }; }
	}
	public class Material : Object
	{
		public Material (Shader shader) { name = shader ? shader.name : ""; }
	}

	public class Mesh : Object
	{
		Vector3[] points = new Vector3[0];
		public Rendering.IndexFormat indexFormat;
		/// <summary>As in Unity, a mesh with 16-bit indices refuses more than 65535 vertices and keeps its old ones.</summary>
		public Vector3[] vertices {
			get { return points; }
			set {
				if (indexFormat == Rendering.IndexFormat.UInt16 && value.Length > 65535) {
					Debug.LogError ("Mesh.vertices is too large for 16-bit indices");
					return;
				}
				points = value;
			}
		}
		public int[] triangles = new int[0];
		public int vertexCount { get { return vertices.Length; } }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}
}

namespace UnityEngine.Rendering
{
	public enum IndexFormat { UInt16, UInt32 }
}
