using UnityEngine;

/// <summary>
/// Keeps shader references in its serialized array; it has no behaviour of its own.
/// </summary>
public class ShaderReferenceObj : MonoBehaviour {

	public Shader[] shaders;
	// Use this for initialization
	void Start () {
	}
}
