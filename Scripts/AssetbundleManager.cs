using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Keeps the game's asset bundles up to date: checks the resource version (from the resource
/// server, or from the local package shipped with the application), downloads what changed into
/// the download folder, and afterwards fetches missing assets in the background or on request.
/// </summary>
public class AssetbundleManager
{
	/// <summary>Result of a version check: what has to be loaded before the game starts.</summary>
	public delegate void UpdateAssetsMessage(bool isFirstDownload, int updateNum, uint totalSize, bool downLoadLoaclPackage);

	private static readonly AssetbundleManager instance = new AssetbundleManager();

	public static AssetbundleManager Instance
	{
		get { return instance; }
	}

	private string _downLoadPath;
	private AssetsConfig _config;
	private AssetsExistMsg _existMsg;
	private AssetsLoader _loader;
	private FreeAssetbundleDownLoader _freeLoader;

	private AssetbundleManager()
	{
	}

	public void Setup()
	{
		_downLoadPath = Application.persistentDataPath + "/assetbundles/";
		_config = new AssetsConfig(_downLoadPath);
		_existMsg = new AssetsExistMsg();
		_existMsg.LoadMissingMessage(_downLoadPath);
		if (GameSetting.IsLoadLocalAssets())
		{
			// Local assets: the game's assets are the files of the resources folder, none of them missing.
			_existMsg.Clear();
			string resources = Path.Combine(Application.dataPath, "Resources");
			_existMsg.resTotalNumber = Directory.Exists(resources) ? Directory.GetFiles(resources, "*", SearchOption.AllDirectories).Length : 0;
		}
	}

	private string RemoteVersionPath(long resDataVersion)
	{
		string root = ServerConfig.ResServerPath;
		return resDataVersion == long.MaxValue ? root + "/" : root + "/" + resDataVersion + "/";
	}

	private void Check(AssetsLoader loader, UpdateAssetsMessage callBack, bool localPackage)
	{
		_loader = loader;
		loader.CheckVersion(delegate {
			if (callBack != null)
			{
				callBack(!_config.localAssetbundleVersionData.firstDownLoadFinish, _config.totalU3DNumber, _config.totalUpdateAssetsSize, localPackage);
			}
		}, OnError);
	}

	private void OnError(ErrorType type, string message)
	{
		ErrorManager.LogError(type, message, null);
	}

	/// <summary>Checks the resource server's version list against the local data.</summary>
	public void Initialize(long resDataVersion, UpdateAssetsMessage callBack)
	{
		string remote = RemoteVersionPath(resDataVersion);
		Check(new LocalAssetbundleDownLoader(_config, _existMsg, remote, remote, _downLoadPath), callBack, false);
	}

	/// <summary>Checks the local package shipped with the application against the local data.</summary>
	public void InitializeLocalPackage(long resDataVersion, UpdateAssetsMessage callBack)
	{
		string local = Application.dataPath + "/StreamingAssets/";
		Check(new LocalAssetbundleDownLoader(_config, _existMsg, local, local, _downLoadPath), callBack, true);
	}

	/// <summary>Loads what the last check found; progress gets the loaded bytes.</summary>
	public void StartLoad(Action<int> progress, Action finish)
	{
		if (_loader == null)
		{
			if (finish != null)
			{
				finish();
			}
			return;
		}
		_loader.DownLoad(finish, progress, OnError);
	}

	public void InitializeFreeDownloader()
	{
		if (_freeLoader == null)
		{
			string remote = RemoteVersionPath(long.MaxValue);
			_freeLoader = new FreeAssetbundleDownLoader(_config, _existMsg, remote, remote, _downLoadPath);
		}
		_freeLoader.StartBackStageLoader();
	}

	/// <summary>Fetches the assets of the reference ids (with their package mates).</summary>
	public void DownLoadAssets(List<string> refIds, Action<int> progress, AssetbundeMsgSyn.DataLoadFinish finish)
	{
		InitializeFreeDownloader();
		_freeLoader.DownLoadAssets(refIds, delegate {
			if (finish != null)
			{
				finish();
			}
		}, progress, OnError);
	}

	public void StopDownLoadAssets()
	{
		if (_freeLoader != null)
		{
			_freeLoader.StopDownLoad();
		}
	}

	public Dictionary<string, AssetPrefab> GetMissingAssets()
	{
		return _existMsg.missingMessage.missingAssets;
	}

	public bool IsAssetMissing(string refId)
	{
		return refId != null && _existMsg.missingMessage.missingAssets.ContainsKey(refId);
	}

	public int GetTotalResourceNumber()
	{
		return _existMsg.resTotalNumber;
	}

	/// <summary>The update is over: the check loader is let go.</summary>
	public void Clear()
	{
		_loader = null;
	}

	/// <summary>Entering the game: missing assets are fetched in the background from now on.</summary>
	public void BeginGame()
	{
		InitializeFreeDownloader();
	}

	/// <summary>Loads the common objects (atlases used everywhere) once, so they stay cached.</summary>
	public void DownLoadCommonAtlas()
	{
		foreach (string path in _config.localAssetbundleVersionData.commonObjs)
		{
			ResourceLoader.Load(path, "prefab", true);
		}
	}

	/// <summary>Deletes every downloaded asset and the local version data.</summary>
	public void CleanCache()
	{
		StopDownLoadAssets();
		if (Directory.Exists(_downLoadPath))
		{
			Directory.Delete(_downLoadPath, true);
		}
		_freeLoader = null;
		_loader = null;
		Setup();
	}
}
