/*
 * Reads and writes the local version data as a JSON dictionary in the download folder, and
 * rebuilds its common object list and scene map from a resource version list. The constructor
 * loads the file at once, so localAssetbundleVersionData is set before any loader uses this
 * config. A missing or unparsable file yields fresh data with firstDownLoadFinish false. Save
 * writes the same keys that Load reads.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// State of the asset update: the local version data (which assets of which version are on disk,
/// the common objects and scenes; kept as compressed JSON in the download folder) and the
/// counters of the running download.
/// </summary>
public class AssetsConfig
{
	public const string VERSION_FILE = "assetsVersion.json";

	public LocalAssetsVersionData localAssetbundleVersionData;
	public int curLoadU3DNumber = 0;
	public int totalU3DNumber = 0;
	public uint totalUpdateAssetsSize = 0;

	private readonly string _downLoadPath;

	public AssetsConfig(string downLoadPath)
	{
		_downLoadPath = downLoadPath;
		localAssetbundleVersionData = Load();
	}

	private string FilePath
	{
		get { return _downLoadPath + VERSION_FILE; }
	}

	private LocalAssetsVersionData Load()
	{
		// These defaults are returned when the file is absent or not JSON; with
		// firstDownLoadFinish false, the manager's check reports a first download.
		LocalAssetsVersionData data = new LocalAssetsVersionData(1);
		data.firstDownLoadFinish = false;
		if (!File.Exists(FilePath))
		{
			return data;
		}
		Dictionary<string, object> json = Utility.GetJsonFile(File.ReadAllBytes(FilePath));
		if (json == null)
		{
			return data;
		}
		object value;
		// Keys missing from the file leave the defaults in place.
		if (json.TryGetValue("version", out value)) data.version = Convert.ToInt64(value);
		if (json.TryGetValue("firstDownLoadFinish", out value)) data.firstDownLoadFinish = Convert.ToBoolean(value);
		Dictionary<string, object> assets = json.TryGetValue("localAssetDic", out value) ? value as Dictionary<string, object> : null;
		if (assets != null)
		{
			foreach (KeyValuePair<string, object> entry in assets)
			{
				Dictionary<string, object> a = entry.Value as Dictionary<string, object>;
				if (a != null)
				{
					// Entries that are not dictionaries are skipped, but each kept entry must
					// carry version, needDecompress and isLocalPack, since the indexer throws
					// KeyNotFoundException on a missing key.
					data.localAssetDic[entry.Key] = new LocalAssetPrefab(Convert.ToInt64(a["version"]), Convert.ToBoolean(a["needDecompress"]), Convert.ToBoolean(a["isLocalPack"]));
				}
			}
		}
		Dictionary<string, object> scenes = json.TryGetValue("scenes", out value) ? value as Dictionary<string, object> : null;
		if (scenes != null)
		{
			foreach (KeyValuePair<string, object> entry in scenes)
			{
				// A null scene path is stored as an empty string.
				data.scenes[entry.Key] = entry.Value == null ? string.Empty : entry.Value.ToString();
			}
		}
		List<object> commonObjs = json.TryGetValue("commonObjs", out value) ? value as List<object> : null;
		if (commonObjs != null)
		{
			foreach (object o in commonObjs)
			{
				data.commonObjs.Add(o.ToString());
			}
		}
		return data;
	}

	public void Save()
	{
		LocalAssetsVersionData data = localAssetbundleVersionData;
		Dictionary<string, object> json = new Dictionary<string, object>();
		// These key names match Load, so a saved file reads back into the same data.
		json["version"] = data.version;
		json["firstDownLoadFinish"] = data.firstDownLoadFinish;
		Dictionary<string, object> assets = new Dictionary<string, object>();
		foreach (KeyValuePair<string, LocalAssetPrefab> entry in data.localAssetDic)
		{
			Dictionary<string, object> a = new Dictionary<string, object>();
			a["version"] = entry.Value.version;
			a["needDecompress"] = entry.Value.needDecompress;
			a["isLocalPack"] = entry.Value.isLocalPack;
			assets[entry.Key] = a;
		}
		json["localAssetDic"] = assets;
		Dictionary<string, object> scenes = new Dictionary<string, object>();
		foreach (KeyValuePair<string, string> entry in data.scenes)
		{
			scenes[entry.Key] = entry.Value;
		}
		json["scenes"] = scenes;
		// This is stored as a List<object> because Load only accepts a list under this key.
		json["commonObjs"] = new List<object>(data.commonObjs.ToArray());
		Utility.SaveJsonFile(json, FilePath);
	}

	/// <summary>The paths of the common objects (loaded at game start).</summary>
	public void InitCommonObject(ResourcesVersionData data)
	{
		// The list is rebuilt from scratch, and refIds with no known path are dropped.
		localAssetbundleVersionData.commonObjs.Clear();
		foreach (string refId in data.commonObjs.Keys)
		{
			string path = AssetPathReferenceManager.Instance.GetAssetPath(refId);
			if (!string.IsNullOrEmpty(path))
			{
				localAssetbundleVersionData.commonObjs.Add(path);
			}
		}
	}

	/// <summary>The scenes: scene name (file name of the path) to its path.</summary>
	public void InitScenes(ResourcesVersionData data)
	{
		localAssetbundleVersionData.scenes.Clear();
		foreach (string refId in data.scenes.Keys)
		{
			string path = AssetPathReferenceManager.Instance.GetAssetPath(refId);
			if (!string.IsNullOrEmpty(path))
			{
				// The key is the file name without its extension, so "Scenes/town.unity" becomes
				// "town"; two scenes sharing a file name keep the later path.
				localAssetbundleVersionData.scenes[Path.GetFileNameWithoutExtension(path)] = path;
			}
		}
	}
}
