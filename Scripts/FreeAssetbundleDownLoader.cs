/*
 * Downloads missing asset bundles as merged packages, both on demand and in the background.
 * DownLoadAssets stops the background loader and widens the requested ref ids to every other
 * missing asset in the same package. It then builds a MergePackageList and keeps up to two package
 * requests in flight, each completion saving its assets and refilling the slots until the loaded
 * count reaches the total. Finish saves version data, runs the caller's callback and restarts the
 * background loader. The background loader runs on a timer: each tick, when on WiFi, idle and
 * allowed by the free-memory check, it fetches one package for the oldest usable entry queued by
 * CollectMissingAssets.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class FreeAssetbundleDownLoader : AssetsLoader
{
    private const string unity3dEx = ".unity3d";
    /// <summary>
    /// Records which free-memory band the last CheckMemory call saw; moving into the normal or low
    /// band from another band resets delaynum.
    /// </summary>
    private enum MemoryState
    {
        STATE_RESTRICT_DOWNLOAD = 0,
        STATE_NORMAL_DOWNLOAD = 1,
        STATE_LOW_MEMORY_DOWNLOAD = 2
    }
    /// <summary>
    /// Thresholds are compared against ObrevelSdk.getFreeMemory() / 1024. At normal_memory or
    /// above, a package is fetched on every timer tick. From low_memory up to that, a package is
    /// fetched on only one tick in four. Below low_memory, nothing is fetched.
    /// </summary>
    private int normal_memory = 70;
    private int low_memory = 45;
    /// <summary>
    /// Reset to normal on every StartBackStageLoader call, so the first low-band tick after a
    /// restart counts from zero again.
    /// </summary>
    private MemoryState _curBackStageDownLoadState = MemoryState.STATE_NORMAL_DOWNLOAD;
    /// <summary>
    /// Maps raw asset names to queue keys and validates ref ids before they are used as keys into
    /// the missing list; the background queue and both collect paths share it.
    /// </summary>
    CollectMissingAssetsFilter _missingFilter;
    // BackStageLoader
    private bool _isBackStageLoaderStart;
    /// <summary>
    /// _isBackStageLoaderStart says whether the timer loop is running; _isBackStageDownloading says
    /// a background request is in flight and blocks new ones until the finish or error handler
    /// clears it.
    /// </summary>
    private bool _isBackStageDownloading;
    /// <summary>
    /// Keys in arrival order; CollectMissingAssets keeps each key in the queue at most once, and a
    /// productive tick dequeues entries until one resolves.
    /// </summary>
    private Queue<string> _missingAssetsQueue;
    // MonoTimer
    private MonoTimer _backStageMonoTimer;

    //BackUp
    private byte[] _backStageBackUpByte;
    /// <summary>
    /// A background package that completes after StopBackStageLoader is parked in these two fields
    /// and replayed by the next StartBackStageLoader; a later parked package overwrites an earlier
    /// one.
    /// </summary>
    private object _backStageBackUpObj;

    /// <summary>
    /// Counts consecutive low-band ticks for CheckMemory's throttle.
    /// </summary>
    private int delaynum=0;
    public FreeAssetbundleDownLoader(AssetsConfig config, AssetsExistMsg existMsg, string remoteVersionPath, string remoteResPath, string downLoadPath)
        : base(config, existMsg, remoteVersionPath, remoteResPath, downLoadPath)
    {
        _missingFilter = new CollectMissingAssetsFilter(config, existMsg);
        _missingAssetsQueue = new Queue<string>();
    }

    public override void CheckVersion(Action checkVersionFinishFunc, Action<ErrorType, string> errorFunc = null)
    {
    }

    #region BG
    // 自动下载后台加载
    public bool StartBackStageLoader()
    {
        // A second call returns true without touching the timer or replaying anything.
        if (_isBackStageLoaderStart)
        {
            return true;
        }
        // The flag is set before the replay below so that _BackStageDownloadFinish applies the
        // parked package instead of parking it again.
        _isBackStageLoaderStart = true;

        //BackUp
        if (_backStageBackUpByte != null && _backStageBackUpObj != null)
        {
            _BackStageDownloadFinish(_backStageBackUpByte, _backStageBackUpObj);
        }

        // Initialize
        if (_backStageMonoTimer == null)
        {
            // The timer is fetched once and reused across stop and start cycles.
            _backStageMonoTimer = TimerManager.GetTimer("BackStageLoader");
        }

        // Set MonoTimer Setup2Time
        _backStageMonoTimer.Setup2Time(10, _DownLoadMissingAssets);
        // Start
        _backStageMonoTimer.Play();

        _curBackStageDownLoadState = MemoryState.STATE_NORMAL_DOWNLOAD;
        return true;
    }
    public bool StopBackStageLoader()
    {
        if (!_isBackStageLoaderStart)
        {
            return true;
        }
        // Only the timer is stopped; a background request already in flight keeps running, and its
        // result is parked by _BackStageDownloadFinish.
        _isBackStageLoaderStart = false;

        // Stop
        if (_backStageMonoTimer != null)
        {
            _backStageMonoTimer.Stop();
        }
        return true;
    }
    public void CollectMissingAssets(string assetName)
    {
        // Filter

        string hashAssetName = _missingFilter.Filter(assetName);
        // Names the filter rejects are dropped without a log.
        if (string.IsNullOrEmpty(hashAssetName))
        {
            return;
        }
        // Queue.Contains is a linear scan, so duplicate names are ignored at the cost of walking
        // the queue.
        if (!_missingAssetsQueue.Contains(hashAssetName))
        {
            _missingAssetsQueue.Enqueue(hashAssetName);
        }
    }
    private bool CheckMemory()
    {
        if (AppUtils.IsMobileRuntime())
        {
            // Free memory is divided by 1024 before the threshold comparisons; off mobile runtimes
            // the method returns true.
            long curmemory = ObrevelSdk.getFreeMemory() / 1024;

            if (curmemory >= normal_memory)
            {
                if (_curBackStageDownLoadState != MemoryState.STATE_NORMAL_DOWNLOAD)
                {
                    delaynum = 0;
                    _curBackStageDownLoadState = MemoryState.STATE_NORMAL_DOWNLOAD;
                }
            }
            else if (curmemory >= low_memory)
            {
                if (_curBackStageDownLoadState != MemoryState.STATE_LOW_MEMORY_DOWNLOAD)
                {
                    delaynum = 0;
                    _curBackStageDownLoadState = MemoryState.STATE_LOW_MEMORY_DOWNLOAD;
                }
                // Trace after entering the low band: delaynum becomes 1, 2 and 3 with false
                // returned each time, then 4, which resets it to 0 and returns true.
                delaynum++;
                if (delaynum <= 3)
                {
                    return false;
                }
                else
                {
                    delaynum = 0;
                     return true; ;
             }
            }
            else
            {
                // delaynum is left as is here; moving back into the low band changes the state,
                // and that branch resets it.
                _curBackStageDownLoadState = MemoryState.STATE_RESTRICT_DOWNLOAD;
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Timer callback for the background loader; every guard returns early, so a tick either does
    /// nothing or starts at most one package request.
    /// </summary>
    private void _DownLoadMissingAssets()
    {
        // 没WiFi 不下载
        if (!Utility.IsWifiState())
        {
            return;
        }

        // no missing file
        if (_missingAssetsQueue.Count <= 0)
        {
            return;
        }
        // not idle
        if (_isBackStageDownloading)
        {
            return;
        }

		// Background fetches also wait while the map area controller reports it is checking.
		if (MapAreasDataController.Instance.isChecking) {
			return;
		}

        // The memory check runs last, so the low-band counter only advances on ticks that passed
        // every other guard.
        if (!CheckMemory())
        {
            return;
        }

        // Entries that fail validation or have no prefab are dequeued and dropped; the first entry
        // that resolves ends the loop through the break, even if it produced no request.
        while (_missingAssetsQueue.Count > 0)
        {
            string assetRefId = _missingAssetsQueue.Dequeue();
            Dictionary<string, AssetPrefab> sameAssetBundleDic = _CollectSamePacageAssets(assetRefId);
            if (sameAssetBundleDic == null)
            {
                continue;
            }

            // A fresh list per entry, holding the dequeued asset and every other missing asset in
            // its package.
            MergePackageList backstageMergePackageList = new MergePackageList();

            foreach (KeyValuePair<string, AssetPrefab> kv in sameAssetBundleDic)
            {
                string assetPath = AssetPathReferenceManager.Instance.GetAssetPath(kv.Key);
                if (string.IsNullOrEmpty(assetPath))
                {
                    GameDebuger.Log(string.Format("FreeAssetbundleDownLoader < Get refid : {0} error > ", kv.Key));
                    continue;
                }
                backstageMergePackageList.AddUpdateAsset(assetPath, kv.Value);
            }

            // A zero result from AnalyMessage skips the request, and the dequeued entry is still
            // gone.
            int curNumber = backstageMergePackageList.AnalyMessage();
            if (curNumber != 0)
            {
                // The busy flag goes up before the request so later ticks skip until
                // _BackStageDownloadFinish or _BackStageLoadError clears it.
                _SetBackStageStart();
                DownLoadBackstage(backstageMergePackageList);
            }

            break;
        }
    }
    private void _SetBackStageStart()
    {
        _isBackStageDownloading = true;
    }
    private void _SetBackStageStop()
    {
        _isBackStageDownloading = false;
    }
    private void DownLoadBackstage(MergePackageList backstageMergePackageList)
    {
        if (backstageMergePackageList != null)
        {
            // Only the first package returned by NextPackage is requested per call.
            MergePackage curMergePackage = backstageMergePackageList.NextPackage();
            // URL is the resource path plus the package name plus ".pririvia".
            string downLoadStr = _assetsResPath + curMergePackage.packageName + ".pririvia";

            HttpController.Instance.DownLoad(downLoadStr, _BackStageDownloadFinish, curMergePackage, null, _BackStageLoadError, false, SimpleWWW.ConnectionType.Continued_Connect);
            
        }
    }
    private void _BackStageLoadError(Exception e)
    {
        _SetBackStageStop();
        // The error is also passed to the foreground error callback, which does nothing after
        // DownLoadRelease has cleared it.
        _LoadAssetsError(e);
    }
    private void _BackStageDownloadFinish(byte[] bytes, object obj)
    {

        // Parks the package while the loader is stopped, for example during a DownLoadAssets run;
        // otherwise applies it without advancing the foreground load counter.
        if (!_isBackStageLoaderStart)
        {
            // BackUp
            _backStageBackUpByte = bytes;
            _backStageBackUpObj = obj;
        }
        else
        {
            _backStageBackUpByte = null;
            _backStageBackUpObj = null;

            MergePackage mergePackage = obj as MergePackage;
            if (mergePackage != null)
            {
                _UpdateAsset(bytes, mergePackage, false);
            }
        }
        // Cleared on both branches so the next tick, or the next start, may issue another request.
        _SetBackStageStop();
    }

    #endregion

    /// <summary>
    /// Counts foreground requests in flight, capped by MAX_DOWM_NUM_ONCE.
    /// </summary>
    private int _curDownloadingNum;
    private int MAX_DOWM_NUM_ONCE = 2;
    private MonoTimer _timer;

    // 打包好的资源
    private MergePackageList _mergePackageList;
    /// <summary>
    /// Set by DownLoadAssets; DownLoad also needs _mergePackageList, which Finish disposes and
    /// nulls, so each DownLoad must follow a fresh DownLoadAssets.
    /// </summary>
    private bool isInit = false;

    /// <summary>
    /// Repeated ref ids are skipped and ids failing CheckRefIdValid are only logged. Example:
    /// requesting A, A and B, where B shares package and packageNum with missing asset C, yields A,
    /// B and C, and a total of 3 if all three paths resolve.
    /// </summary>
    public void DownLoadAssets(List<string> assetsRefIdList, Action allFinishCallBack = null, Action<int> progressFunc = null, Action<ErrorType, string> errorCallBack = null)
    {
        if (_assetsExistMsg == null)
        {
            errorCallBack(ErrorType.AssetIOError, string.Format("FreeAssetbundleDownLoader < AssetExistMessage is null  >"));
            return;
        }

        // Stop Backstage Download
        StopBackStageLoader();

        // The background loader is stopped just above so it starts no new requests during this
        // download; Finish restarts it.
        List<string> hashRefIdList = new List<string>();
        _mergePackageList = new MergePackageList();

        Dictionary<string, AssetPrefab> mergePackageAssetDic = new Dictionary<string, AssetPrefab>();
        foreach (string refId in assetsRefIdList)
        {
            if (hashRefIdList.Contains(refId))
            {
                continue;
            }
            hashRefIdList.Add(refId);

            if (_missingFilter.CheckRefIdValid(refId))
            {
                mergePackageAssetDic.Add(refId, _assetsExistMsg.missingMessage.missingAssets[refId]);
            }
            else
            {
                GameDebuger.Log(string.Format(" FreeAssetbundleDownLoader < Can not get Asset ref id {0}, path : {1} >", refId, AssetPathReferenceManager.Instance.GetAssetPath(refId)));
            }
        }

        // Widens the dictionary in place with every other missing asset sharing a package with a
        // requested one, and removes invalid ids.
        _CollectSamePacageAssets(mergePackageAssetDic);

        // totalU3DNumber counts only assets whose path resolves; _UpdateAsset advances
        // curLoadU3DNumber per saved asset, and the download finishes when the two meet.
        _assetsConfig.curLoadU3DNumber = 0;
        _assetsConfig.totalU3DNumber = 0;
        foreach (KeyValuePair<string, AssetPrefab> kv in mergePackageAssetDic)
        {
            string assetPath = AssetPathReferenceManager.Instance.GetAssetPath(kv.Key);
            if (string.IsNullOrEmpty(assetPath))
            {
                GameDebuger.Log(string.Format("FreeAssetbundleDownLoader < Get refid : {0} error > ", kv.Key));
                continue;
            }
            _mergePackageList.AddUpdateAsset(assetPath, kv.Value);
            _assetsConfig.totalU3DNumber++;
        }

        // Start analy
        _mergePackageList.AnalyMessage();

        isInit = true;

        DownLoad(allFinishCallBack, progressFunc, errorCallBack);
    }
    //下载所有资源
    public override void DownLoad(Action allFinishCallBack = null, Action<int> progressFunc = null, Action<ErrorType, string> errorCallBack = null)
    {
        if (!isInit || _mergePackageList == null)
        {
            GameDebuger.Log(string.Format("FreeAssetbundleDownLoader < Loader is not initailization >"));
            return;
        }
        _assetbundleDownLoadFinish = allFinishCallBack;
        _assetbundleDownError = errorCallBack;
        _assetsDownLoadProgress = progressFunc;

        // DownLoad Begin
        BeginDownLoad();

        // DownLoad Start
        _DownLoad();
    }
    /// <summary>
    /// Runs once at start and again after each completed package: reports progress, finishes when
    /// every asset is counted, then tops up the in-flight requests.
    /// </summary>
    private void _DownLoad()
    {
        if (_isForceStop)
        {
            return;
        }

        if (_assetsDownLoadProgress != null)
        {
            // Integer percentage: 3 of 8 loaded gives 37, an empty total reports 100, and results
            // above 100 are capped.
            int downLoadPercentage = _assetsConfig.totalU3DNumber > 0 ? (_assetsConfig.curLoadU3DNumber * 100) / _assetsConfig.totalU3DNumber : 100;
            if (downLoadPercentage > 100)
            {
                downLoadPercentage = 100;
            }
            _assetsDownLoadProgress(downLoadPercentage);
        }

        // Finish
        if (_assetsConfig.curLoadU3DNumber >= _assetsConfig.totalU3DNumber
            || (_isForceStop && _curDownloadingNum <= 0))
        {
            // With a total of 0 this fires on the first call, so an empty request finishes at
            // once.
            Finish();
        }

        // Finish disposes and nulls _mergePackageList, so this check stops any refill after
        // finishing.
        if (_mergePackageList != null)
        {
            // Keeps at most MAX_DOWM_NUM_ONCE requests in flight; each completed request calls
            // back into this method to fill the freed slot.
            while (_curDownloadingNum < MAX_DOWM_NUM_ONCE && !_mergePackageList.IsEnd() && !_isForceStop)
            {
                _curDownloadingNum++;

                MergePackage curMergePackage = _mergePackageList.NextPackage();
                string downLoadStr = _assetsResPath + curMergePackage.packageName + ".pririvia";
                HttpController.Instance.DownLoad(downLoadStr, __LoadAssetFinish, curMergePackage, null, _LoadAssetsError, false, SimpleWWW.ConnectionType.Continued_Connect);
            }
        }
    }
    public void StopDownLoad()
    {
        // Finish still runs the caller's completion callback and restarts the background loader;
        // replies that arrive later only decrement the counter.
        _isForceStop = true;
        ForceFinish();
    }

    //============================合并下载 完成 ==================================
     void ForceFinish()
    {
        
        Finish();
       

    }
    public void Finish()
    {
        // Makes a second call a no-op until the next BeginDownLoad sets the flag again.
        if (!_isDownLoading)
        {
            return;
        }

        if (_timer != null)
        {
            _timer.Stop();
            _timer = null;
        }

        // EndDownLoad clears the flag first, the caller's callback runs after version data is
        // saved, and callbacks are released before the background loader restarts.
        EndDownLoad();

        SaveAssetbundleVersionData();

        if (_assetbundleDownLoadFinish != null)
        {
            _assetbundleDownLoadFinish();
        }

        DownLoadRelease();

        // Start BackStageLoader
        StartBackStageLoader();
    }
    private void BeginDownLoad()
    {
        _isForceStop = false;
        _isDownLoading = true;
    }
    private void EndDownLoad()
    {
        _isDownLoading = false;
        _mergePackageList.Dispose();
        _mergePackageList = null;
    }

    private void DownLoadRelease()
    {
        _assetbundleDownLoadFinish = null;
        _assetbundleDownError = null;
        _assetsDownLoadProgress = null;
    }

    /// <summary>
    /// The in-flight counter is decremented even when the reply is ignored after a forced stop; a
    /// reply with nothing counted in flight is logged and discarded.
    /// </summary>
    private void __LoadAssetFinish(byte[] bytes, object obj)
    {
        if (_curDownloadingNum > 0)
        {
            _curDownloadingNum--;
        }
        else
        {
            GameDebuger.Log("=========== AssetbundleDownLoader Load number error ============");
            return;
        }

        if (_isForceStop)
        {
            return;
        }

        MergePackage mergePackage = obj as MergePackage;
        if (mergePackage != null)
        {
            _UpdateAsset(bytes,mergePackage);
        }
        // Continues the cycle: progress report, finish check and refill.
        _DownLoad();
    }
    /// <summary>
    /// The bytes are one merged file; each asset is cut out at its packagePos, written under the
    /// download path with the .unity3d extension and recorded as local. If the format check fails,
    /// the package is logged and none of its assets are saved or counted. Background callers pass
    /// false so foreground progress is untouched.
    /// </summary>
    private void _UpdateAsset(byte[] bytes,MergePackage mergePackage,bool updateloadNumber=true)
    {
        MergeAssetParser mergeAssetParser = new MergeAssetParser(bytes);

        if (!mergeAssetParser.isCorrect)
        {
            Debug.LogError("Error : package - " + mergePackage.packageName + " is wrong file format ");
            return;
        }

        foreach (AssetPackage assetPackage in mergePackage.assetPackageList)
        {
            byte[] buffs = mergeAssetParser.GetAssetBuffs(assetPackage.assetPrefab.packagePos);
            string saveAssetStr = _downLoadPath + assetPackage.name + unity3dEx;
            if (!assetPackage.assetPrefab.needDecompress)
            {
                buffs = ZipLibUtils.Uncompress(buffs);
            }
            SaveAsset(saveAssetStr, buffs);
            AddOneAssetsMessage(assetPackage);
           
            if (updateloadNumber)
            {
                _assetsConfig.curLoadU3DNumber++;
            }
        }

    }
    /// <summary>
    /// Returns null when the id fails validation or its missing-list entry is null, so the
    /// background tick skips it.
    /// </summary>
    private Dictionary<string, AssetPrefab> _CollectSamePacageAssets(string refId)
    {
        if (!_missingFilter.CheckRefIdValid(refId))
        {
            return null;
        }

        AssetPrefab asset = _assetsExistMsg.missingMessage.missingAssets[refId];
        if (asset == null)
        {
            return null;
        }
        Dictionary<string, AssetPrefab> refDict = new Dictionary<string, AssetPrefab>();
        refDict.Add(refId, asset);
        _CollectSamePacageAssets(refDict);
        return refDict;
    }
    /// <summary>
    /// Example: refDict holds A in package P with packageNum 3, and the missing list also holds B
    /// and C in P/3 and D elsewhere; the result is A, B and C. Additions collect in a side
    /// dictionary because refDict cannot change while it is being enumerated.
    /// </summary>
    private void _CollectSamePacageAssets(Dictionary<string, AssetPrefab> refDict)
    {
        // Error
        if (refDict == null)
        {
            return;
        }

        // 去掉无效 refId
        List<string> invalidRefIdList = new List<string>();
        // 相同 AssetBundle 的 refId
        List<string> samePackagedList = new List<string>();
        // 相同预设
        Dictionary<string, AssetPrefab> samePackagedObjectDic = new Dictionary<string, AssetPrefab>();

        // RefId list
        foreach (KeyValuePair<string, AssetPrefab> pair in refDict)
        {
            string refId = pair.Key;
            // Check refId first
            if (!_missingFilter.CheckRefIdValid(refId))
            {
                invalidRefIdList.Add(refId);
                continue;
            }

            // 相同package的
            AssetPrefab asset = pair.Value;

            if (asset == null)
            {
                continue;
            }

            // Package name and number are concatenated into one key so each package is scanned
            // against the missing list only once.
            string packageStr = asset.package + asset.packageNum;
            if (samePackagedList.Contains(packageStr))
            {
                continue;
            }

            samePackagedList.Add(packageStr);
            foreach (KeyValuePair<string, AssetPrefab> missingAssetPair in _assetsExistMsg.missingMessage.missingAssets)
            {
                AssetPrefab missingAsset = missingAssetPair.Value;
                string missingRefIdStr = missingAssetPair.Key;
                if (refId == missingRefIdStr)
                {
                    continue;
                }
                if (missingAsset.package == asset.package &&
                    missingAsset.packageNum == asset.packageNum &&
                    !refDict.ContainsKey(missingRefIdStr))
                {
                    // Add
                    samePackagedObjectDic.Add(missingRefIdStr, missingAsset);
                }
            }
        }

        samePackagedList.Clear();

        // Delete Invalid refId
        if (invalidRefIdList.Count > 0)
        {
            foreach (string invalidStr in invalidRefIdList)
            {
                // Invalid ids are removed only after the loop, since removing inside the foreach
                // would break the enumeration.
                refDict.Remove(invalidStr);
            }
        }
        // Loop Add Same
        foreach (KeyValuePair<string, AssetPrefab> pair in samePackagedObjectDic)
        {
            refDict.Add(pair.Key, pair.Value);
        }
    }

    #region 通用
    /// <summary>
    /// Creates or overwrites the local version entry for the asset name, then removes its ref id
    /// from the missing list so later collects stop offering it; nothing happens when local version
    /// data is absent.
    /// </summary>
    private void AddOneAssetsMessage(AssetPackage assetPackage)
    {
        if (_assetsConfig.localAssetbundleVersionData != null)
        {
            if (!_assetsConfig.localAssetbundleVersionData.localAssetDic.ContainsKey(assetPackage.name))
            {
                _assetsConfig.localAssetbundleVersionData.localAssetDic.Add(assetPackage.name, new LocalAssetPrefab());
            }
            CopyAssetPrefab(assetPackage.assetPrefab, _assetsConfig.localAssetbundleVersionData.localAssetDic[assetPackage.name]);
            string assetPathRefId = AssetPathReferenceManager.Instance.GetAssetPathRefId(assetPackage.name);
            if (string.IsNullOrEmpty(assetPathRefId))
            {
                GameDebuger.Log(string.Format("FreeAssetbundleDownLoader < Can not Get RefID : {0} >", assetPackage.name));
            }
            if (_assetsExistMsg.missingMessage.missingAssets.ContainsKey(assetPathRefId))
            {
                _assetsExistMsg.missingMessage.missingAssets.Remove(assetPathRefId);
            }
        }
    }
    #endregion
    private void _LoadAssetsError(Exception e)
    {
        if (_assetbundleDownError != null)
        {
            // The stack trace and message are joined with no separator.
            _assetbundleDownError(ErrorType.AssetsDownLoadError, e.StackTrace + e.Message);
        }
    }
}
