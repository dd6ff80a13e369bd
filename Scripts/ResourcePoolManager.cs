using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads prefabs and hands out pooled instances of them. Each pool type keeps its instances for a
/// different time: DONT_DESTROY for the whole game, DESTROY_CHANGE_SCENE until the scene changes,
/// DESTROY_NO_REFERENCE until nothing uses them. UI prefabs are loaded once and cached.
/// </summary>
public class ResourcePoolManager
{
	public enum PoolType
	{
		DONT_DESTROY = 0,
		DESTROY_NO_REFERENCE = 1,
		DESTROY_CHANGE_SCENE = 2,
	}

	private static readonly ResourcePoolManager instance = new ResourcePoolManager();

	public static ResourcePoolManager Instance
	{
		get { return instance; }
	}

	private GameObject _root;
	private Dictionary<PoolType, GamePoolManager> _pools = new Dictionary<PoolType, GamePoolManager>();
	private Dictionary<string, UnityEngine.Object> _uiPrefabs = new Dictionary<string, UnityEngine.Object>();
	private Dictionary<string, List<GameObject>> _synObjects = new Dictionary<string, List<GameObject>>();

	private ResourcePoolManager()
	{
	}

	/// <summary>Makes the pools' root object (kept over scene loads).</summary>
	public void Setup()
	{
		if (_root != null)
		{
			return;
		}
		_root = new GameObject("ResourcePool");
		UnityEngine.Object.DontDestroyOnLoad(_root);
		_root.SetActive(false);
		foreach (PoolType type in Enum.GetValues(typeof(PoolType)))
		{
			_pools[type] = new GamePoolManager(_root.transform);
		}
	}

	private GamePoolManager Pool(PoolType type)
	{
		Setup();
		return _pools[type];
	}

	/// <summary>The UI prefab (not an instance); callers instantiate it.</summary>
	public UnityEngine.Object SpawnUIPrefab(string path)
	{
		UnityEngine.Object prefab;
		if (!_uiPrefabs.TryGetValue(path, out prefab) || prefab == null)
		{
			prefab = ResourceLoader.Load(path, "prefab", false);
			if (prefab != null)
			{
				_uiPrefabs[path] = prefab;
			}
		}
		return prefab;
	}

	/// <summary>
	/// Gives an instance of the prefab at path (from the pool when one is free) to callBack; an
	/// asset that is not a prefab is handed over as it is; null when nothing can be loaded.
	/// </summary>
	public void Spawn(string path, Action<UnityEngine.Object> callBack, PoolType type = PoolType.DESTROY_NO_REFERENCE)
	{
		UnityEngine.Object asset = ResourceLoader.Load(path, "prefab", true);
		UnityEngine.Object result = asset;
		GameObject prefab = asset as GameObject;
		if (prefab != null)
		{
			result = Pool(type).Spawn(path, prefab);
		}
		if (callBack != null)
		{
			callBack(result);
		}
	}

	/// <summary>Returns an instance to its pool; one not spawned from the pool is destroyed.</summary>
	public void Despawn(GameObject go, PoolType type)
	{
		if (go == null)
		{
			return;
		}
		if (!Pool(type).Despawn(go))
		{
			foreach (GamePoolManager pool in _pools.Values)
			{
				if (pool.Despawn(go))
				{
					return;
				}
			}
			UnityEngine.Object.Destroy(go);
		}
	}

	/// <summary>An instance of a UI prefab under parent, remembered under (path, owner name).</summary>
	public GameObject SpawnUIGameObject(string path, string ownerName, GameObject parent)
	{
		GameObject prefab = SpawnUIPrefab(path) as GameObject;
		if (prefab == null)
		{
			return null;
		}
		GameObject go = Pool(PoolType.DESTROY_NO_REFERENCE).Spawn(path, prefab);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		string key = path + "|" + ownerName;
		List<GameObject> list;
		if (!_synObjects.TryGetValue(key, out list))
		{
			list = new List<GameObject>();
			_synObjects.Add(key, list);
		}
		list.Add(go);
		return go;
	}

	/// <summary>Returns every instance spawned by SpawnUIGameObject for (path, owner name).</summary>
	public void DesSpawnSynObject(string path, string ownerName)
	{
		string key = path + "|" + ownerName;
		List<GameObject> list;
		if (_synObjects.TryGetValue(key, out list))
		{
			_synObjects.Remove(key);
			foreach (GameObject go in list)
			{
				Despawn(go, PoolType.DESTROY_NO_REFERENCE);
			}
		}
	}

	public string GetSpawnedSituation(PoolType type)
	{
		return Pool(type).GetSituation();
	}
}
