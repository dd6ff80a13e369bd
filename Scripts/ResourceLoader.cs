using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Loads the game's assets by path and file kind ("prefab", "png", "txt", ...). This client
/// ships its assets unpacked, so everything is read through Resources; a load that is cached once
/// is served from the cache afterwards.
/// </summary>
public class ResourceLoader
{
	private static Dictionary<string, UnityEngine.Object> _cache = new Dictionary<string, UnityEngine.Object>();

	private static Type TypeOf(string extension)
	{
		switch ((extension ?? string.Empty).ToLowerInvariant())
		{
			case "prefab":
				return typeof(GameObject);
			case "png":
			case "jpg":
			case "tga":
				return typeof(Texture2D);
			case "mat":
				return typeof(Material);
			case "txt":
			case "bytes":
			case "xml":
			case "json":
				return typeof(TextAsset);
			default:
				return typeof(UnityEngine.Object);
		}
	}

	/// <summary>Path without extension, as under the Resources folder: "a/b.xml" gives "a/b".</summary>
	private static string ResourcePath(string path)
	{
		int dot = path.LastIndexOf('.');
		if (dot > path.LastIndexOf('/'))
		{
			return path.Substring(0, dot);
		}
		return path;
	}

	public static UnityEngine.Object Load(string path, string extension = "", bool cache = true)
	{
		if (string.IsNullOrEmpty(path))
		{
			return null;
		}
		string key = path + "." + extension;
		UnityEngine.Object asset;
		if (_cache.TryGetValue(key, out asset) && asset != null)
		{
			return asset;
		}
		asset = Resources.Load(ResourcePath(path), TypeOf(extension));
		if (asset != null && cache)
		{
			_cache[key] = asset;
		}
		return asset;
	}

	public static void LoadAsync(string path, Action<AssetBase> callBack, string extension = "", bool cache = true)
	{
		UnityEngine.Object asset = Load(path, extension, cache);
		if (callBack != null)
		{
			callBack(asset == null ? null : new AssetBase(path, asset));
		}
	}

	/// <summary>Whether a file of that path lies in the Resources folder (or the asset is cached).</summary>
	public static bool IsAssetExist(string path, string extension, bool fromCache = false, bool includeResources = true)
	{
		if (fromCache && _cache.ContainsKey(path + "." + extension))
		{
			return true;
		}
		if (!includeResources)
		{
			return false;
		}
		string file = Path.Combine(Path.Combine(Application.dataPath, "Resources"), ResourcePath(path));
		string dir = Path.GetDirectoryName(file);
		return Directory.Exists(dir) && Directory.GetFiles(dir, Path.GetFileName(file) + ".*").Length > 0;
	}

	public static bool IsGameResAssetExist(string path, string extension, bool fromCache, bool includeResources)
	{
		return IsAssetExist(path, extension, fromCache, includeResources);
	}

	/// <summary>
	/// Loads a scene; progress gets the running operation, finish is called when the scene is in.
	/// </summary>
	public static void LoadLevelAsync(string levelName, Action<AsyncOperation> progress = null, Action finish = null,
		AssetbundeMsgSyn.AfterLoadLevelFinishBehavior behavior = AssetbundeMsgSyn.AfterLoadLevelFinishBehavior.Immediately_Init_SceneObj,
		AssetbundeMsgSyn.AssetsHandlerFunc handler = null)
	{
		AsyncOperation operation = Application.LoadLevelAsync(levelName);
		if (progress != null)
		{
			progress(operation);
		}
		if (handler != null)
		{
			AssetbundeMsgSyn.BuildSceneData data = new AssetbundeMsgSyn.BuildSceneData();
			data.sceneName = levelName;
			handler(data);
		}
		if (finish != null)
		{
			finish();
		}
	}
}
