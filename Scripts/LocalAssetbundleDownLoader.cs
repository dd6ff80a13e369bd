/*
 * Updates local asset bundles through a LocalLoadCom component, using a version file to decide
 * what to load. CheckVersion fetches that file from the target path and splits it into path
 * references, map-area data and version data. When the version is not older than the local one, it
 * queues every asset that is absent locally or has a newer version. DownLoad must follow a
 * successful check, which sets _isInit; it creates a temporary GameObject whose LocalLoadCom works
 * through the queue and calls back per asset, on error and on finish. Finishing tears that object
 * down, sets the local-package flag and finalizes version data.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System;

public class LocalAssetbundleDownLoader : AssetsLoader
{
    private const string unity3dEx = ".unity3d";

    private Queue<AssetPackage> _needToUpdatePrefebQueue;

    private GameObject _localLoadObj;
    private LocalLoadCom _localLoadCom;

    //=======Load Speed=====
    private int _totalDownLoadBytes;

    //合并下载
    private int _curDownloadingNum;
    /// <summary>
    /// Set by JudgeDownLoadNumber on each BeginDownLoad; off mobile runtimes it stays 2.
    /// </summary>
    private int MAX_DOWM_NUM_ONCE = 2;

    public LocalAssetbundleDownLoader(AssetsConfig config, AssetsExistMsg existMsg, string remoteVersionPath, string remoteResPath, string downLoadPath)
        : base(config, existMsg, remoteVersionPath, remoteResPath, downLoadPath)
    {

    }

    public override void CheckVersion(Action checkVersionFinishFunc, Action<ErrorType, string> errorFunc = null)
    {
        _assetbundleCheckVersionFinish = checkVersionFinishFunc;
        _assetbundleCheckVersionError = errorFunc;

        // The version file is fetched from the target path over a short connection, and its bytes
        // go to __CheckAssetbundleVersion.
        string curLoadingFileName = _assetsTargetPath + _assetVerCtrl;
        GameDebuger.Log("Local Asset Version Path " + curLoadingFileName, true);
        HttpController.Instance.DownLoad(curLoadingFileName, __CheckAssetbundleVersion, null, _LoadVersionDataError, false, SimpleWWW.ConnectionType.Short_Connect);
    }

    private void _LoadVersionDataError(Exception e)
    {
        if (_assetbundleCheckVersionError != null)
        {
            _assetbundleCheckVersionError(ErrorType.AssetsVerDataLoadError, "Load AssetBudle Version Data Error : " + e.StackTrace + e.Message);
        }
    }

    /// <summary>
    /// On null bytes only a log line is written: neither the finish nor the error callback runs,
    /// and both are released at the end.
    /// </summary>
    private void __CheckAssetbundleVersion(byte[] bytes)
    {
        GameDebuger.Log("Version Data Ready ");
        if (bytes != null)
        {
            _assetsConfig.curLoadU3DNumber = 0;
            _assetsConfig.totalU3DNumber = 0;
            _assetsConfig.totalUpdateAssetsSize = 0;

            byte[] key_byte = null;
            byte[] resId_Type_byte = null;
            byte[] mapAreaData_bytes = null;

            // Path references and map areas are set up from their parts before comparing, since
            // _CompareAssetVersion resolves each ref id to a path through
            // AssetPathReferenceManager.
            ResourceDataManager.AnalyResourceData(bytes, out key_byte, out resId_Type_byte, out mapAreaData_bytes);

            // 加载路径映射关系
            AssetPathReferenceManager.Instance.Setup(resId_Type_byte);
            AssetPathReferenceManager.Instance.UpdateAssetPathRefData(resId_Type_byte);

            // 加载地图数据
            MapAreasDataController.Instance.Setup(mapAreaData_bytes);
            MapAreasDataController.Instance.UpdataMapAreasData(mapAreaData_bytes);

            ResourcesVersionData rometeVersionData = GetRometeResourcesVersionData(key_byte);

            if (rometeVersionData != null)
            {
                Dictionary<string, LocalAssetPrefab> localAssetPrefabDic = _assetsConfig.localAssetbundleVersionData.localAssetDic;
                if (localAssetPrefabDic == null)
                {
                    localAssetPrefabDic = _assetsConfig.localAssetbundleVersionData.localAssetDic = new Dictionary<string, LocalAssetPrefab>();
                }
                _needToUpdatePrefebQueue = new Queue<AssetPackage>();
                // An equal remote version still compares, so locally absent assets are queued; an
                // older one leaves the queue empty, yet the finish callback below still runs.
                if (rometeVersionData.version >= _assetsConfig.localAssetbundleVersionData.version)
                {
                    // Cleared before the comparisons add to resTotalNumber and the missing list,
                    // which is then saved to the download path.
                    _assetsExistMsg.Clear();
                    _CompareAssetVersion(_needToUpdatePrefebQueue, rometeVersionData.assetPrefabs, localAssetPrefabDic, ref _assetsConfig.totalUpdateAssetsSize, ref _assetsConfig.totalU3DNumber);
                    _CompareAssetVersion(_needToUpdatePrefebQueue, rometeVersionData.commonObjs, localAssetPrefabDic, ref _assetsConfig.totalUpdateAssetsSize, ref _assetsConfig.totalU3DNumber);
                    _CompareAssetVersion(_needToUpdatePrefebQueue, rometeVersionData.scenes, localAssetPrefabDic, ref _assetsConfig.totalUpdateAssetsSize, ref _assetsConfig.totalU3DNumber);
                    _curVersionDataVer = rometeVersionData.version;
                    _assetsExistMsg.SaveMissingMessage(_downLoadPath);
                }
                else
                {
                    GameDebuger.Log("====**** Local Assetbundle Version Data is Out of Data ", true);
                }

                _assetsConfig.InitCommonObject(rometeVersionData);
                _assetsConfig.InitScenes(rometeVersionData);

                // DownLoad refuses to run until this is set.
                _isInit = true;

                if (_assetbundleCheckVersionFinish != null)
                {
                    _assetbundleCheckVersionFinish();
                }
            }
            else
            {
                GameDebuger.Log("Load Remote AssetBudle Version Data Error", true);
                _assetbundleCheckVersionError(ErrorType.AssetsVerDataLoadError, "Load Remote AssetBudle Version Data Error");
            }
        }
        else
        {
            GameDebuger.Log("Version Data is null ", true);
        }

        CheckVersionRelease();

    }
    private void CheckVersionRelease()
    {
        _assetbundleCheckVersionFinish = null;
        _assetbundleCheckVersionError = null;
    }

    /// <summary>
    /// Every remote entry adds to resTotalNumber. In an experience pack, entries with isEp 0 are
    /// only marked missing. Others are queued, adding their size and one to the totals, when the
    /// path is absent locally or the remote version is higher: remote 5 against local 4 queues, 4
    /// against 4 does not.
    /// </summary>
    private void _CompareAssetVersion(Queue<AssetPackage> needToUpdateQueue, Dictionary<string, AssetPrefab> remoteAssetVersionDic, Dictionary<string, LocalAssetPrefab> localAssetsVersionDic, ref uint totalSize, ref int totalNum)
    {
        foreach (KeyValuePair<string, AssetPrefab> pair in remoteAssetVersionDic)
        {
            _assetsExistMsg.resTotalNumber++;
            if (GameSetting.IsExperiencePack () && pair.Value.isEp == 0) {//黄金体验版不需要特殊资源
                // Set missing
                _assetsExistMsg.SetMissingResource (pair.Key, pair.Value);
                continue;
            }

            string assetPath = AssetPathReferenceManager.Instance.GetAssetPath(pair.Key);
            if (!localAssetsVersionDic.ContainsKey(assetPath))
            {
                totalNum++;
                totalSize += pair.Value.size;
                needToUpdateQueue.Enqueue(new AssetPackage(assetPath, pair.Value));
                continue;
            }

            if (pair.Value.version > localAssetsVersionDic[assetPath].version)
            {
                totalNum++;
                totalSize += pair.Value.size;
                needToUpdateQueue.Enqueue(new AssetPackage(assetPath, pair.Value));
                continue;
            }
        }
    }

    private void DelectNotExistAssets(List<AssetPrefab> remoteAssetsList, Dictionary<string, AssetPrefab> localTotalAssetsDic)
    {
    }

    #region 下载
    /// <summary>
    /// 下载所有资源
    /// </summary>
    public override void DownLoad(Action allFinishCallBack = null, Action<int> progressFunc = null, Action<ErrorType, string> errorCallBack = null)
    {
        //设置 完成下载 回调 和 下载资源出错 时的回调
        _assetbundleDownLoadFinish = allFinishCallBack;
        _assetbundleDownError = errorCallBack;
        _assetsDownLoadProgress = progressFunc;

        if (!_isInit)
        {
            if (_assetbundleDownError != null)
            {
                _assetbundleDownError(ErrorType.AssetsVerDataLoadError, "Assetbundles Version Date is not Initialization!!!!");
            }
            return;
        }

        BeginDownLoad();

        _DownLoad();
    }
    /// <summary>
    /// Each run starts the byte counter at zero and creates a new host object for LocalLoadCom.
    /// </summary>
    private void BeginDownLoad()
    {
        _totalDownLoadBytes = 0;
        _isDownLoading = true;

        _localLoadObj = new GameObject("LocalLoadObj");
        _localLoadCom = _localLoadObj.AddComponent<LocalLoadCom>();
        _localLoadCom.Setup(_assetsTargetPath, _downLoadPath);
        JudgeDownLoadNumber();
    }
    /// <summary>
    /// Destroys the host object and its component immediately, then sets the local-package flag.
    /// </summary>
    private void EndDownLoad()
    {
        _isDownLoading = false;
        if (_needToUpdatePrefebQueue != null)
        {
            _needToUpdatePrefebQueue.Clear();
            _needToUpdatePrefebQueue = null;
        }
        if (_localLoadObj != null)
        {
            GameObject.DestroyImmediate(_localLoadObj);
        }

        // Start Load Local Package
        GameSetting.SetUpdateLocalPackageFlag();
    }
    /// <summary>
    /// Mobile only: total memory divided by 1024 above 512 allows 4, otherwise 2, and either is
    /// halved when IsUpdateLocalPackage is set, giving 2 or 1.
    /// </summary>
    private void JudgeDownLoadNumber()
    {
        if (AppUtils.IsMobileRuntime())
        {
            int totalMemory = (int)(ObrevelSdk.getTotalMemory() / 1024);
            if (totalMemory > 512)
            {
                MAX_DOWM_NUM_ONCE = 4;
            }
            else
            {
                MAX_DOWM_NUM_ONCE = 2;
            }

            if (GameSetting.IsUpdateLocalPackage())
            {
                MAX_DOWM_NUM_ONCE /= 2;
            }
        }
        GameDebuger.Log("=======Assetbundle DownLoader : Once DownLoad num : " + MAX_DOWM_NUM_ONCE + "==========");
    }
    /// <summary>
    /// Hands the whole queue and the three callbacks to the component; nothing happens if
    /// BeginDownLoad has not created it or no check has built the queue.
    /// </summary>
    private void _DownLoad()
    {
        if (_localLoadCom != null && _needToUpdatePrefebQueue != null)
        {
            _localLoadCom.LoadLocalAssets(_needToUpdatePrefebQueue, _LoadOneUpdatePrefab, _LoadAssetsError, _LoadLocalAssetsFinish);
        }
    }
    /// <summary>
    /// Every reported asset advances curLoadU3DNumber, and progress is the running byte total from
    /// asset sizes, not a percentage.
    /// </summary>
    private void _LoadOneUpdatePrefab(AssetPackage updatePrefab)
    {
        if (updatePrefab != null)
        {
            AddOneAssetsMessage(updatePrefab);
        }

        _assetsConfig.curLoadU3DNumber++;

        if (_assetsDownLoadProgress != null)
        {
            _totalDownLoadBytes += (int)updatePrefab.assetPrefab.size;
            _assetsDownLoadProgress(_totalDownLoadBytes);
        }
    }
    private void _LoadAssetsError(string errorMessage)
    {
        if (_assetbundleDownError != null)
        {
            _assetbundleDownError(ErrorType.AssetsDownLoadError, errorMessage);
        }
    }
    /// <summary>
    /// Teardown comes first, then version data is finalized, then the caller's callback runs, then
    /// the callbacks are released.
    /// </summary>
    private void _LoadLocalAssetsFinish(){
        GameDebuger.Log(" Current Local Load Assts Number : " + _assetsConfig.curLoadU3DNumber);
        GameDebuger.Log(" Total   Local Load Assts Number : " + _assetsConfig.totalU3DNumber);
        EndDownLoad();

        FinishAssetsBundleVersionData();

        if (_assetbundleDownLoadFinish != null)
        {
            _assetbundleDownLoadFinish();
        }

        DownLoadRelease();
    }

    private void DownLoadRelease()
    {
        _assetbundleDownLoadFinish = null;
        _assetbundleDownError = null;
        _assetsDownLoadProgress = null;
    }

    #endregion

    /// <summary>
    /// Creates or overwrites the local version entry keyed by asset name; unlike
    /// FreeAssetbundleDownLoader's version, the missing list is left untouched.
    /// </summary>
    private void AddOneAssetsMessage(AssetPackage updateAssetPrefab)
    {
        if (_assetsConfig.localAssetbundleVersionData != null)
        {
            if (!_assetsConfig.localAssetbundleVersionData.localAssetDic.ContainsKey(updateAssetPrefab.name))
            {
                _assetsConfig.localAssetbundleVersionData.localAssetDic.Add(updateAssetPrefab.name, new LocalAssetPrefab());
            }
            CopyAssetPrefab(updateAssetPrefab.assetPrefab, _assetsConfig.localAssetbundleVersionData.localAssetDic[updateAssetPrefab.name]);
        }
    }
}
