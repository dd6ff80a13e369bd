/*
 * At start, checks whether this object's water material uses a shader the device cannot run. If
 * so, it loads a fallback material asynchronously and assigns it to the renderer. A missing
 * renderer or a failed load is only logged.
 */
using UnityEngine;

public class WaterShaderAnalyzer : MonoBehaviour {

	// Use this for initialization
	void Start () {

		MeshRenderer waterMeshRenderer = this.gameObject.GetComponent<MeshRenderer>();
		if (waterMeshRenderer != null)
		{
			if (waterMeshRenderer.sharedMaterial.shader.isSupported == false)
			{
				ResourceLoader.LoadAsync("ArtResources/Models/Scene/Object/SkyBox/Materials/water_000",
					(AssetBase assetBase) =>
					{
						if (assetBase != null && assetBase.asset != null)
						{
							// The as cast yields null if the loaded asset is not a Material.
							Material material = assetBase.asset as Material;
							// Setting material rather than sharedMaterial gives this renderer its
							// own copy, so other renderers that share the old material keep it.
							waterMeshRenderer.material = material;
						}
						else
						{
							GameDebuger.Log("Get Water_000 Material Error !!");
						}
					}, "prefab", false);
			}

		}
		else
		{
			GameDebuger.Log("Can not found MeshRenderer !!! ");
		}
	}
}
