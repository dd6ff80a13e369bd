using System;
using System.Collections.Generic;

/// <summary>
/// The remote resource version list: its version and the assets (by path reference id), split
/// into ordinary assets, common objects and scenes. Stored as JSON
/// {"version", "assetPrefabs": {refId: asset}, "commonObjs": {...}, "scenes": {...}}.
/// </summary>
public class ResourcesVersionData
{
	public long version;
	public Dictionary<string, AssetPrefab> assetPrefabs = new Dictionary<string, AssetPrefab>();
	public Dictionary<string, AssetPrefab> commonObjs = new Dictionary<string, AssetPrefab>();
	public Dictionary<string, AssetPrefab> scenes = new Dictionary<string, AssetPrefab>();

	public static ResourcesVersionData FromJson(Dictionary<string, object> json)
	{
		if (json == null)
		{
			return null;
		}
		ResourcesVersionData data = new ResourcesVersionData();
		object value;
		if (json.TryGetValue("version", out value))
		{
			data.version = Convert.ToInt64(value);
		}
		Read(json, "assetPrefabs", data.assetPrefabs);
		Read(json, "commonObjs", data.commonObjs);
		Read(json, "scenes", data.scenes);
		return data;
	}

	private static void Read(Dictionary<string, object> json, string key, Dictionary<string, AssetPrefab> target)
	{
		object value;
		Dictionary<string, object> dict = json.TryGetValue(key, out value) ? value as Dictionary<string, object> : null;
		if (dict == null)
		{
			return;
		}
		foreach (KeyValuePair<string, object> entry in dict)
		{
			Dictionary<string, object> asset = entry.Value as Dictionary<string, object>;
			if (asset != null)
			{
				target[entry.Key] = AssetPrefab.FromJson(asset);
			}
		}
	}
}
