/*
 * Swaps the main texture of the first child SkinnedMeshRenderer for a numbered variant. Start
 * derives a base name by cutting the material name at its last underscore. SetTexture then loads
 * base plus "_" plus a two-digit number from the common NPC texture folder.
 */
using UnityEngine;

public class NPCAppearanceSwitcher : MonoBehaviour 
{
	private SkinnedMeshRenderer skinnedMeshRenderer;
	private string textureName;
	
	void Start()
	{
		skinnedMeshRenderer = GetComponentInChildren<SkinnedMeshRenderer>();
		
		if (skinnedMeshRenderer == null)
		{
			return;
		}
		
		textureName = skinnedMeshRenderer.material.name;
		if (string.IsNullOrEmpty(textureName))
		{
			return;
		}
		
		int index = textureName.LastIndexOf('_');
		if (index >= 0)
		{
			textureName = textureName.Substring(0, index);
		}
	}
	
	/// <summary>
	/// Returns false when the name, the texture or the renderer is missing, and true once the
	/// texture is applied.
	/// </summary>
	public bool SetTexture(int num)
	{
		string fileName = GetTextureName(num);
		if (string.IsNullOrEmpty(fileName))
		{
			return false;
		}
		
		Texture texture = ResourceLoader.Load("ArtResources/Models/Character/NPC/Common/Textures/" + fileName, "png") as Texture;
		if (texture == null)
		{
			return false;
		}
		
		if (skinnedMeshRenderer == null)
		{
			return false;
		}
		
		skinnedMeshRenderer.material.SetTexture("_MainTex", texture);
		return true;
	}
	
	/// <summary>
	/// A base of "npc_a" with num 3 gives "npc_a_03". The result is null before Start or when no
	/// renderer was found.
	/// </summary>
	public string GetTextureName(int num)
	{
		if (string.IsNullOrEmpty(textureName))
		{
			return null;
		}
		return textureName + '_' + string.Format("{0:D2}", num);
	}
}
