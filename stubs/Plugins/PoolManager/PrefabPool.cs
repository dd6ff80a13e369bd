// Stand-in for the pool manager plug-in's PrefabPool: the instances of one prefab, spawned and
// despawned, with the settings the SpawnPool applies (preload, cap, culling of idle instances).
using System.Collections.Generic;
using UnityEngine;

public class PrefabPool
{
	public Transform prefab;
	public int preloadAmount = 1;
	public bool cullDespawned;
	public int cullAbove = 50;
	public int cullDelay = 60;
	public bool limitInstances;
	public int limitAmount = 100;
	public bool limitFIFO;

	internal readonly List<Transform> spawned = new List<Transform>();
	internal readonly List<Transform> despawned = new List<Transform>();
	internal float cullAt = -1f;

	public PrefabPool(Transform prefab)
	{
		this.prefab = prefab;
	}

	internal int Total
	{
		get { return spawned.Count + despawned.Count; }
	}
}
