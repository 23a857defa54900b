using UnityEngine;
using System.Collections.Generic;
using System;

[System.SerializableAttribute]
public class MB_AtlasesAndRects {
	public Texture2D[] atlases;
	[NonSerialized]
	// Re-built from serialized data.
	public List<MB_MaterialAndUVRect> mat2rect_map;
	public string[] texPropertyNames;
}

[System.SerializableAttribute]
public class MB_MaterialAndUVRect {
	public Material material;
	public Rect atlasRect; // this is where the atlas is located in the combined atlase
	public Rect atlasSubrectMaterialOnly; // This is the original MaterialTightPackMode portion of the atlas and could contain
//         some portion of stuff alreay in the atlas if it had many instances
	public MB_MaterialAndUVRect(Material m, Rect destRect, Rect matTilingTransformRect) {
		material = m;
		atlasRect = destRect;
		atlasSubrectMaterialOnly = matTilingTransformRect;
	}
	
	/// <summary>
	/// Hash and Equals both use only the material and its sub-rect. atlasRect takes no part.
	/// </summary>
	public override int GetHashCode() {
		return material.GetInstanceID() ^ atlasSubrectMaterialOnly.GetHashCode();
	}
	
	public override bool Equals(object obj) {
		// Null and objects of any other type compare unequal.
		if (!(obj is MB_MaterialAndUVRect)) return false;
		return (material == ((MB_MaterialAndUVRect)obj).material && atlasSubrectMaterialOnly == ((MB_MaterialAndUVRect)obj).atlasSubrectMaterialOnly);
	}
}

[System.SerializableAttribute]
//used in MB3_TextureBaker
public class MB_MultiMaterial {
	public Material combinedMaterial;
	public List<Material> sourceMaterials = new List<Material>();
}
