/*
 * Finds the scene's layer roots and cameras by GameObject name and caches each in its own field.
 * Every getter goes through Find, and the camera getters then take the Camera component.
 */
using UnityEngine;

/// <summary>
/// The scene's layer roots and cameras, found by name in the running scene and kept until they
/// are destroyed (then looked up again).
/// </summary>
public class LayerManager
{
	private static readonly LayerManager instance = new LayerManager();

	public static LayerManager Instance
	{
		get { return instance; }
	}

	private GameObject _worldLayer;
	private GameObject _uiLayer;
	private GameObject _storyLayer;
	private GameObject _battleLayer;
	private GameObject _camPrivot;
	private GameObject _worldCameraObj;
	private GameObject _uiCameraObj;
	private GameObject _playerNameCamera;

	private LayerManager()
	{
	}

	/// <summary>
	/// Unity's == reports a destroyed object as null, so a destroyed or never-found entry is
	/// searched again; GameObject.Find sees only active objects, and a miss returns null and is
	/// retried on the next call.
	/// </summary>
	private static GameObject Find(ref GameObject cached, string name)
	{
		if (cached == null)
		{
			cached = GameObject.Find(name);
		}
		return cached;
	}

	public GameObject getWorldLayer()
	{
		return Find(ref _worldLayer, "WorldLayer");
	}

	public GameObject getUILayer()
	{
		return Find(ref _uiLayer, "UILayer");
	}

	public GameObject getStoryLayer()
	{
		return Find(ref _storyLayer, "StoryLayer");
	}

	public GameObject getBattleLayer()
	{
		return Find(ref _battleLayer, "BattleLayer");
	}

	public GameObject getCamPrivot()
	{
		return Find(ref _camPrivot, "CamPrivot");
	}

	public GameObject getWorldCameraObj()
	{
		return Find(ref _worldCameraObj, "WorldCamera");
	}

	public Camera getWorldCamera()
	{
		GameObject go = getWorldCameraObj();
		// Null when the object is missing, and also when it has no Camera component.
		return go == null ? null : go.GetComponent<Camera>();
	}

	public Camera getUICamera()
	{
		GameObject go = Find(ref _uiCameraObj, "UICamera");
		return go == null ? null : go.GetComponent<Camera>();
	}

	public GameObject GetPlayerNameCamera()
	{
		return Find(ref _playerNameCamera, "PlayerNameCamera");
	}
}
