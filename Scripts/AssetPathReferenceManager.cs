using System.Collections.Generic;

/// <summary>
/// Asset paths by reference id and back, from the compressed JSON {refId: path} of the resource
/// data; an update adds to and replaces entries of the table set up first.
/// </summary>
public class AssetPathReferenceManager
{
	private static readonly AssetPathReferenceManager instance = new AssetPathReferenceManager();

	public static AssetPathReferenceManager Instance
	{
		get { return instance; }
	}

	private Dictionary<string, string> _pathByRefId = new Dictionary<string, string>();
	private Dictionary<string, string> _refIdByPath = new Dictionary<string, string>();

	private AssetPathReferenceManager()
	{
	}

	public void Setup(byte[] bytes)
	{
		_pathByRefId.Clear();
		_refIdByPath.Clear();
		UpdateAssetPathRefData(bytes);
	}

	public void UpdateAssetPathRefData(byte[] bytes)
	{
		if (bytes == null || bytes.Length == 0)
		{
			return;
		}
		Dictionary<string, object> json = Utility.GetJsonFile(bytes);
		if (json == null)
		{
			return;
		}
		foreach (KeyValuePair<string, object> entry in json)
		{
			string path = entry.Value == null ? null : entry.Value.ToString();
			if (string.IsNullOrEmpty(path))
			{
				continue;
			}
			_pathByRefId[entry.Key] = path;
			_refIdByPath[path] = entry.Key;
		}
	}

	public string GetAssetPath(string refId)
	{
		string path;
		return refId != null && _pathByRefId.TryGetValue(refId, out path) ? path : null;
	}

	public string GetAssetPathRefId(string path)
	{
		string refId;
		return path != null && _refIdByPath.TryGetValue(path, out refId) ? refId : null;
	}
}
