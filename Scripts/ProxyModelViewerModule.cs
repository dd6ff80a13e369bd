/*
 * Opens the model viewer prefab as a module; Close hides it through HideModule.
 */
using UnityEngine;

public class ProxyModelViewerModule : MonoBehaviour
{
	private const string NAME = "Prefabs/ModelViewer/ModelViewerContainer";

	public static void Open()
	{
		GameObject container = ModuleManager.Instance.OpenModule(NAME);
	}

	public static void Close()
	{
		ModuleManager.Instance.HideModule(NAME);
	}
}
