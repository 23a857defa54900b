/*
 * Merges the meshes found in this object's hierarchy into one mesh on a new instance of
 * EmptyCombinedPrefab, then deactivates the source objects. Vertices are baked into world space
 * through each source transform. Each mesh's triangle indices are shifted by the number of
 * vertices placed before it.
 */
using UnityEngine;
using System.Collections.Generic;

public class dREduceDrawCall : MonoBehaviour 
{
	/// <summary>
	/// A private delegate that returns a value of its own input type; copy uses it to map each
	/// element.
	/// </summary>
	private delegate T Action<T>(T item);

	public GameObject EmptyCombinedPrefab;
	
	void Start () 
	{
		// GetComponentsInChildren includes this object's own Transform, so a MeshFilter on this
		// object is merged too.
		Transform[] trans = GetComponentsInChildren<Transform>();
		
		List<Transform> children = new List<Transform>();
		List<Mesh> Meshchild = new List<Mesh>();
		for (int i = 0; i < trans.Length; i++)
		{
			MeshFilter f = trans[i].GetComponent<MeshFilter>();
			
			if (f != null)
			{
				children.Add(trans[i]);
				Meshchild.Add(f.mesh);
			}
		}
		
		// The vertices are already in world space, so the combined object is spawned at the origin
		// with no rotation.
		GameObject go = Instantiate(EmptyCombinedPrefab,Vector3.zero,Quaternion.identity) as GameObject;
		MeshFilter ff = go.GetComponent<MeshFilter>();
		Mesh mm = mergeMEshes(ref ff, Meshchild,children);
	
		for (int i = 0; i < children.Count; i++)
		{
			children[i].gameObject.SetActive(false);
		}
		
	}
	
	Mesh mergeMEshes(ref MeshFilter mf , List<Mesh> meshes,List<Transform> children )
		{
			Mesh m = new Mesh();
			int verts = 0;
			int triangles = 0;
			// This first pass sizes the arrays, so each mesh then copies into its own slice
			// without any resizing.
			for (int i = 0; i < meshes.Count; i++)
			{
				Mesh om = meshes[i];
				verts += om.vertexCount;
				triangles += om.triangles.Length;
			}
			
			var vertlist = new Vector3[verts];
			var trilist = new int[triangles];
			
			int vertcurrentsize = 0;
			int triangleCurrentSize = 0;
			
			for(int i =0; i < meshes.Count; i++)
			{
				var mss = meshes[i];
				var _trans = children[i];
				
				copy(ref vertlist, mss.vertices,vertcurrentsize,mss.vertexCount, (v=>_trans.TransformPoint(v)));
				// The offset is read before vertcurrentsize grows; for example, in a second mesh
				// placed after a 4-vertex mesh, index 0 is written as 4.
				copy(ref trilist, mss.triangles,triangleCurrentSize,mss.triangles.Length, K => K + vertcurrentsize);
				
				vertcurrentsize += mss.vertexCount;
				triangleCurrentSize += mss.triangles.Length;
			}
			
			// Past 65535 vertices the indices need 32 bits.
			if (verts > 65535) m.indexFormat = UnityEngine.Rendering.IndexFormat.UInt32;
			m.vertices = vertlist;
			m.triangles = trilist;
			
			mf.mesh = m;
			return m;
		}
		
		/// <summary>
		/// Writes Size elements from the start of source into dest, beginning at destStart, passing
		/// each through action when one is given. If either array is null, it logs and returns
		/// without writing.
		/// </summary>
		static void copy<T>(ref T[] dest, T[] source, int destStart, int Size, Action<T> action = null)
		{
			if (dest == null || source == null)
			{
				Debug.Log("Null");
				return;
			}
			int counter = 0;
			if (action != null)
			{
				for (int i = destStart; i < (destStart + Size); i++)
				{
					dest[i] = action(source[counter++]);
				}
			}
			else
			{
				for (int i = destStart; i < (destStart + Size); i++)
				{
					dest[i] = source[counter++];
				}
			}
		}
		
		void Update () 
		{
		
		}
}
