// Stand-ins for the third-party Unity plug-ins the scripts use: ThirdPersonCamera's
// CameraController and FreeForm (the free camera switch), the minimap's bl_MiniMapItem (an icon
// that can be removed) and Mesh Baker (MB3_TextureBaker builds no real atlas, MB3_MeshBaker
// merges the objects' meshes in world space on Apply).
using System.Collections.Generic;
using UnityEngine;

namespace ThirdPersonCamera
{
	public class CameraController : MonoBehaviour { }

	public class FreeForm : MonoBehaviour
	{
		public bool cameraEnabled = true;
	}
}

public class bl_MiniMapItem : MonoBehaviour
{
	/// <summary>Removes the item's map icon.</summary>
	public void DestroyItem (bool inmediate) { Destroy (this); }
}

public class MB2_TextureBakeResults : ScriptableObject
{
	public Material[] materials = new Material[0];
}

public class MB3_TextureBaker : MonoBehaviour
{
	public MB2_TextureBakeResults textureBakeResults;
	public Material resultMaterial;
	public List<GameObject> objsToMesh = new List<GameObject> ();

	public List<GameObject> GetObjectsToCombine () { return objsToMesh; }

	/// <summary>Records the result material for the objects; no atlas texture is built.</summary>
	public void CreateAtlases ()
	{
		textureBakeResults.materials = new[] { resultMaterial };
	}
}

public class MB3_MeshBaker : MonoBehaviour
{
	public MB2_TextureBakeResults textureBakeResults;
	public Mesh combinedMesh;
	readonly List<GameObject> objects = new List<GameObject> ();

	public void ClearMesh ()
	{
		objects.Clear ();
		combinedMesh = null;
	}

	public bool AddDeleteGameObjects (GameObject[] gos, GameObject[] deleteGOs, bool disableRendererInSource)
	{
		if (deleteGOs != null) foreach (GameObject go in deleteGOs) objects.Remove (go);
		if (gos != null) objects.AddRange (gos);
		return true;
	}

	public void Apply ()
	{
		List<Vector3> vertices = new List<Vector3> ();
		List<int> triangles = new List<int> ();
		foreach (GameObject go in objects) {
			MeshFilter filter = go.GetComponent<MeshFilter> ();
			if (filter == null || filter.mesh == null) continue;
			int offset = vertices.Count;
			foreach (Vector3 v in filter.mesh.vertices) vertices.Add (go.transform.TransformPoint (v));
			foreach (int t in filter.mesh.triangles) triangles.Add (t + offset);
		}
		combinedMesh = new Mesh { name = "CombinedMesh", vertices = vertices.ToArray (), triangles = triangles.ToArray () };
	}
}
