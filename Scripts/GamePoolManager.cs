using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// One pool of game object instances, kept per prefab path: despawned instances are deactivated
/// under the pool's root and handed out again by the next spawn of the same path.
/// </summary>
public class GamePoolManager
{
	private readonly Transform _root;
	private readonly Dictionary<string, Stack<GameObject>> _free = new Dictionary<string, Stack<GameObject>>();
	private readonly Dictionary<GameObject, string> _spawned = new Dictionary<GameObject, string>();

	public GamePoolManager(Transform root)
	{
		_root = root;
	}

	public GameObject Spawn(string path, GameObject prefab)
	{
		GameObject go = null;
		Stack<GameObject> free;
		if (_free.TryGetValue(path, out free))
		{
			while (free.Count > 0 && go == null)
			{
				go = free.Pop();
			}
		}
		if (go == null)
		{
			go = (GameObject)Object.Instantiate(prefab);
			go.name = prefab.name;
		}
		go.transform.parent = null;
		go.SetActive(true);
		_spawned[go] = path;
		return go;
	}

	/// <summary>Takes the instance back; false when it was not spawned from this pool.</summary>
	public bool Despawn(GameObject go)
	{
		string path;
		if (go == null || !_spawned.TryGetValue(go, out path))
		{
			return false;
		}
		_spawned.Remove(go);
		go.SetActive(false);
		go.transform.parent = _root;
		Stack<GameObject> free;
		if (!_free.TryGetValue(path, out free))
		{
			free = new Stack<GameObject>();
			_free.Add(path, free);
		}
		free.Push(go);
		return true;
	}

	/// <summary>One line per path: spawned and pooled counts.</summary>
	public string GetSituation()
	{
		Dictionary<string, int> spawned = new Dictionary<string, int>();
		foreach (string path in _spawned.Values)
		{
			int n;
			spawned.TryGetValue(path, out n);
			spawned[path] = n + 1;
		}
		StringBuilder sb = new StringBuilder();
		HashSet<string> paths = new HashSet<string>(spawned.Keys);
		paths.UnionWith(_free.Keys);
		foreach (string path in paths)
		{
			int n;
			spawned.TryGetValue(path, out n);
			Stack<GameObject> free;
			sb.AppendLine(path + " " + n + "/" + (_free.TryGetValue(path, out free) ? free.Count : 0));
		}
		return sb.ToString();
	}
}
