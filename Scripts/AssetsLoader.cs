using System;
using System.IO;

/// <summary>
/// Base of the asset downloaders: checks the version list at remoteVersionPath, fetches the
/// assets from remoteResPath into downLoadPath and keeps the local version data and the missing
/// asset list up to date.
/// </summary>
public abstract class AssetsLoader
{
	/// <summary>Name of the resource data file (version list, path references, map areas).</summary>
	protected string _assetVerCtrl = "resData.bytes";

	protected AssetsConfig _assetsConfig;
	protected AssetsExistMsg _assetsExistMsg;
	protected string _assetsTargetPath;
	protected string _assetsResPath;
	protected string _downLoadPath;
	protected long _curVersionDataVer;

	protected bool _isInit = false;
	protected bool _isDownLoading = false;
	protected bool _isForceStop = false;

	protected Action _assetbundleCheckVersionFinish;
	protected Action<ErrorType, string> _assetbundleCheckVersionError;
	protected Action _assetbundleDownLoadFinish;
	protected Action<ErrorType, string> _assetbundleDownError;
	protected Action<int> _assetsDownLoadProgress;

	protected AssetsLoader(AssetsConfig config, AssetsExistMsg existMsg, string remoteVersionPath, string remoteResPath, string downLoadPath)
	{
		_assetsConfig = config;
		_assetsExistMsg = existMsg;
		_assetsTargetPath = remoteVersionPath;
		_assetsResPath = remoteResPath;
		_downLoadPath = downLoadPath;
	}

	public abstract void CheckVersion(Action checkVersionFinishFunc, Action<ErrorType, string> errorFunc = null);

	public abstract void DownLoad(Action allFinishCallBack = null, Action<int> progressFunc = null, Action<ErrorType, string> errorCallBack = null);

	/// <summary>The version list section of the resource data (compressed JSON).</summary>
	protected ResourcesVersionData GetRometeResourcesVersionData(byte[] keyBytes)
	{
		if (keyBytes == null || keyBytes.Length == 0)
		{
			return null;
		}
		return ResourcesVersionData.FromJson(Utility.GetJsonFile(keyBytes));
	}

	protected void SaveAsset(string path, byte[] bytes)
	{
		string directory = Path.GetDirectoryName(path);
		if (!string.IsNullOrEmpty(directory))
		{
			Directory.CreateDirectory(directory);
		}
		File.WriteAllBytes(path, bytes);
	}

	protected void CopyAssetPrefab(AssetPrefab source, LocalAssetPrefab target)
	{
		target.version = source.version;
		target.needDecompress = source.needDecompress;
	}

	protected void SaveAssetbundleVersionData()
	{
		_assetsConfig.Save();
		_assetsExistMsg.SaveMissingMessage(_downLoadPath);
	}

	/// <summary>A finished update: the local data takes the version of the list it was made from.</summary>
	protected void FinishAssetsBundleVersionData()
	{
		_assetsConfig.localAssetbundleVersionData.version = _curVersionDataVer;
		_assetsConfig.localAssetbundleVersionData.firstDownLoadFinish = true;
		SaveAssetbundleVersionData();
	}
}
