/*
 * On button press, gives the texture baker fresh bake results and a Diffuse material, times atlas
 * creation, then rebuilds the child mesh baker's combined mesh from the texture baker's objects.
 * It requires an MB3_TextureBaker on target and an MB3_MeshBaker on target or a child.
 */
using UnityEngine;

public class BakeTexturesAtRuntime : MonoBehaviour {
	public GameObject target;
	private float elapsedTime = 0;
	
	void OnGUI() {
		GUILayout.Label("Time to bake textures: " + elapsedTime);
		if (GUILayout.Button("Combine textures & build combined mesh")) {
			MB3_MeshBaker meshBaker = target.GetComponentInChildren<MB3_MeshBaker>();
			MB3_TextureBaker textureBaker = target.GetComponent<MB3_TextureBaker>();
			textureBaker.textureBakeResults = ScriptableObject.CreateInstance<MB2_TextureBakeResults>();
			textureBaker.resultMaterial = new Material(Shader.Find("Diffuse"));
			float startTime = Time.realtimeSinceStartup;
			textureBaker.CreateAtlases();
			// Only CreateAtlases is timed; the mesh rebuild that follows is excluded.
			elapsedTime = Time.realtimeSinceStartup - startTime;
			meshBaker.ClearMesh();
			// The mesh baker must share the new bake results before objects are added.
			meshBaker.textureBakeResults = textureBaker.textureBakeResults;
			meshBaker.AddDeleteGameObjects(textureBaker.GetObjectsToCombine().ToArray(), null, true);
			meshBaker.Apply();
		}
	}
}
