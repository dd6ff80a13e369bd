// Stand-in for the pool manager plug-in's SpawnPool: a component whose transform (group) holds the
// pooled instances. Spawn reuses a despawned instance of the prefab or makes a new one; Despawn
// deactivates it and keeps it for reuse; idle instances above cullAbove are destroyed cullDelay
// seconds after the pool grew past it, when cullDespawned is on.
using System.Collections.Generic;
using UnityEngine;

public class SpawnPool : MonoBehaviour
{
	public string poolName = string.Empty;
	public bool matchPoolLayer;
	public bool logMessages;

	private bool _dontDestroyOnLoad;
	private readonly List<PrefabPool> _prefabPools = new List<PrefabPool>();

	/// <summary>The pool's own transform; spawned and despawned instances live under it.</summary>
	public Transform group
	{
		get { return transform; }
	}

	public bool dontDestroyOnLoad
	{
		get { return _dontDestroyOnLoad; }
		set
		{
			_dontDestroyOnLoad = value;
			if (value)
			{
				DontDestroyOnLoad(gameObject);
			}
		}
	}

	/// <summary>The prefab registered under that name, or null.</summary>
	public Transform GetPrefab(string prefabName)
	{
		foreach (PrefabPool p in _prefabPools)
		{
			if (p.prefab != null && p.prefab.name == prefabName)
			{
				return p.prefab;
			}
		}
		return null;
	}

	public void CreatePrefabPool(PrefabPool prefabPool)
	{
		if (GetPool(prefabPool.prefab) != null)
		{
			return;
		}
		_prefabPools.Add(prefabPool);
		for (int i = 0; i < prefabPool.preloadAmount; i++)
		{
			Transform inst = MakeInstance(prefabPool);
			inst.gameObject.SetActive(false);
			prefabPool.despawned.Add(inst);
		}
	}

	public Transform Spawn(Transform prefab)
	{
		PrefabPool pp = GetPool(prefab);
		if (pp == null)
		{
			// An unknown prefab gets a pool with the default settings.
			pp = new PrefabPool(prefab);
			pp.preloadAmount = 0;
			CreatePrefabPool(pp);
		}
		Transform inst;
		if (pp.despawned.Count > 0)
		{
			inst = pp.despawned[pp.despawned.Count - 1];
			pp.despawned.RemoveAt(pp.despawned.Count - 1);
		}
		else if (pp.limitInstances && pp.Total >= pp.limitAmount)
		{
			if (!pp.limitFIFO || pp.spawned.Count == 0)
			{
				return null;
			}
			// The oldest live instance is taken back and handed out again.
			inst = pp.spawned[0];
			pp.spawned.RemoveAt(0);
		}
		else
		{
			inst = MakeInstance(pp);
		}
		pp.spawned.Add(inst);
		inst.parent = group;
		inst.localPosition = prefab.localPosition;
		inst.localRotation = prefab.localRotation;
		inst.gameObject.SetActive(true);
		if (matchPoolLayer)
		{
			SetLayer(inst, gameObject.layer);
		}
		if (logMessages)
		{
			Debug.Log("SpawnPool " + poolName + ": spawned " + inst.name);
		}
		inst.gameObject.BroadcastMessage("OnSpawned", this, SendMessageOptions.DontRequireReceiver);
		return inst;
	}

	public bool IsSpawned(Transform instance)
	{
		foreach (PrefabPool p in _prefabPools)
		{
			if (p.spawned.Contains(instance))
			{
				return true;
			}
		}
		return false;
	}

	public void Despawn(Transform instance)
	{
		foreach (PrefabPool p in _prefabPools)
		{
			if (!p.spawned.Remove(instance))
			{
				continue;
			}
			p.despawned.Add(instance);
			instance.gameObject.BroadcastMessage("OnDespawned", this, SendMessageOptions.DontRequireReceiver);
			instance.parent = group;
			instance.gameObject.SetActive(false);
			if (logMessages)
			{
				Debug.Log("SpawnPool " + poolName + ": despawned " + instance.name);
			}
			if (p.cullDespawned && p.despawned.Count > p.cullAbove && p.cullAt < 0f)
			{
				p.cullAt = Time.time + p.cullDelay;
			}
			return;
		}
		Debug.LogWarning("SpawnPool " + poolName + ": " + instance.name + " was not spawned here");
	}

	private void Update()
	{
		foreach (PrefabPool p in _prefabPools)
		{
			if (p.cullAt < 0f || Time.time < p.cullAt)
			{
				continue;
			}
			p.cullAt = -1f;
			while (p.despawned.Count > p.cullAbove)
			{
				Transform inst = p.despawned[p.despawned.Count - 1];
				p.despawned.RemoveAt(p.despawned.Count - 1);
				if (inst != null)
				{
					Destroy(inst.gameObject);
				}
			}
		}
	}

	private PrefabPool GetPool(Transform prefab)
	{
		foreach (PrefabPool p in _prefabPools)
		{
			if (p.prefab == prefab)
			{
				return p;
			}
		}
		return null;
	}

	private Transform MakeInstance(PrefabPool pp)
	{
		GameObject go = (GameObject)Instantiate(pp.prefab.gameObject);
		go.name = pp.prefab.name + (pp.Total + 1).ToString("000");
		go.transform.parent = group;
		return go.transform;
	}

	private static void SetLayer(Transform t, int layer)
	{
		t.gameObject.layer = layer;
		foreach (Transform child in t)
		{
			SetLayer(child, layer);
		}
	}
}
