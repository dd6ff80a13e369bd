// Stand-in for the pool manager plug-in's PoolManager: the table of named spawn pools. Create makes a
// pool object (named after the pool) holding a SpawnPool component.
using System.Collections.Generic;
using UnityEngine;

public static class PoolManager
{
	public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
}

public class SpawnPoolsDict
{
	private readonly Dictionary<string, SpawnPool> _pools = new Dictionary<string, SpawnPool>();

	/// <summary>Makes the pool of that name, or returns it if it is already there and alive.</summary>
	public SpawnPool Create(string poolName)
	{
		SpawnPool pool;
		if (_pools.TryGetValue(poolName, out pool) && pool != null)
		{
			return pool;
		}
		GameObject owner = new GameObject(poolName + "Pool");
		pool = owner.AddComponent<SpawnPool>();
		pool.poolName = poolName;
		_pools[poolName] = pool;
		return pool;
	}
}
