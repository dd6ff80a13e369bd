/*
 * Opens and closes the movie-mode overlay prefab by its resource path through the module manager.
 */
using UnityEngine;


public class MovieModeScreen : MonoBehaviour
{

	public static MovieModeScreen modeScreen;

	private static string NAME = "Prefabs/window/MovieModeScreen";

	public static void Show()
	{
		ModuleManager.Instance.OpenModule(NAME, -89);
	}

	public static void DestroyIt()
	{
		ModuleManager.Instance.CloseModule(NAME);
	}
}
