// Stand-in for the Fast Shadows plug-in's FS_ShadowSimple: a blob shadow drawn under its object onto
// the layers in layerMask. Like the engine's other rendering stand-ins it keeps its settings (size,
// hover height, material, whether it follows the object's turn) and draws nothing.
using UnityEngine;

public class FS_ShadowSimple : MonoBehaviour
{
	public bool noRotation;
	public float girth = 1f;
	public float shadowHoverHeight = 0.01f;
	public Material shadowMaterial;
	public LayerMask layerMask = ~0;
}
