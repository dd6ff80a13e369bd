/*
 * Drives a dialog that downloads the unfinished assets of a target scene before moving there.
 * Setup stores the scene, camera and teleport arguments and two callbacks, then waits for
 * MapAreasDataController to finish checking before it shows the remaining size. OnStart, called
 * directly or automatically under force update, gets the unfinished ref ids and passes them to
 * AssetbundleManager with progress and finish callbacks. When downloading ends, the area is
 * checked again: a complete area closes the dialog through the finish callback, and otherwise the
 * default view returns. Lock and UnLock wrap each wait in a loading tip that is shown at most once
 * at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using cn.gecko.player.data;

public class DownloadTipDialogue : MonoBehaviour
{
    public GameObject defaultStyle = null;
    public GameObject downloadStyle = null;
    public GameObject cancelLoadStyle = null;
    public GameObject closeButton = null;

    public UILabel areaNameLabel = null;
    public UISlider loadingBar = null;
    public UILabel sizeLabel = null;
    public UILabel percentLabel = null;

    /// <summary>
    /// Shown progress in percent; Setup sets it to -1, and Update does not animate it until the
    /// first progress report moves it off -1.
    /// </summary>
    private float _percent = 0;
    private int _toSceneCameraId;
    private bool _needPause;
    private bool _singleTeleport;
    private System.Action<int, int, bool, bool> _callBackFinish;
    private System.Action _callBackStop;
    private string _curSceneId = string.Empty;
    /// <summary>
    /// Set from IsAreaComplete after the final check, and decides which callback OnClose runs.
    /// </summary>
    private bool _downLoadFinish = false;
    /// <summary>
    /// True from the hand-off to AssetbundleManager until _EndDownloadAssets ends; while it is
    /// true, OnClose only pauses.
    /// </summary>
    private bool _downLoading = false;
    /// <summary>
    /// Remembers a close request made during a download, so that _EndDownloadAssets closes the
    /// dialog afterwards.
    /// </summary>
    private bool _isCloseWin = false;
    private bool _isForceUpdate = false;
    private bool _isLock = false;

    /// <summary>
    /// Once _percent has left -1, adds 0.1 per frame up to 10, so 20 frames show 2%; higher real
    /// reports then take over through _AssetsDownLoadProcess.
    /// </summary>
    void Update()
    {
        if (_percent != -1 && _percent < 10)
        {
            _percent += 0.1f;

            if (_percent > 10)
                _percent = 10;

            _AssetsDownLoadProcess((int)_percent);
        }
    }

    /// <summary>
    /// Resets all state for a new scene; the stored callbacks run later from OnClose.
    /// </summary>
    public void Setup(System.Action<int, int, bool, bool> callBackFinish,
                        System.Action callBackStop,
                        string sceneId, 
                        int toSceneCameraId,
                        bool needPause,
                        bool singleTeleport,
                        bool isForceUpdate = false)
    {
        _curSceneId = sceneId;
        _toSceneCameraId = toSceneCameraId;
        _needPause = needPause;
        _singleTeleport = singleTeleport;
        _isForceUpdate = isForceUpdate;

        _callBackFinish = callBackFinish;
        _callBackStop = callBackStop;

        if (sizeLabel != null)
            sizeLabel.text = "0";

        if (loadingBar != null)
            loadingBar.sliderValue = 0.0f;

        _percent = -1;
        _downLoadFinish = false;
        _downLoading = false;
        _isCloseWin = false;

        SwitchToDefault();
        // The size can be read only after the controller's check finishes, so reading it is
        // deferred to a coroutine.
        StartCoroutine(_SetupBaseMessage());
    }

    IEnumerator _SetupBaseMessage()
    {
        Lock();
        // Polls once per frame while the shared controller is checking, with the loading tip
        // shown.
        while (MapAreasDataController.Instance.isChecking )
            yield return new WaitForEndOfFrame();
        UnLock();

        UpdateDownloadSize();
    }

    private void UpdateDownloadSize()
    {
        int sizeInt = 0;
        uint sizeUInt = 0;
        // Returns the count of unfinished assets and their total size through the ref parameters.
        MapAreasDataController.Instance.GetUnFinishAssetsNumFormScene(_curSceneId, ref sizeInt, ref sizeUInt);

        if (sizeInt > 0)
        {
            if (sizeLabel != null)
                sizeLabel.text = ((float)sizeUInt / 1024).ToString("0.00");

            if (areaNameLabel != null)
                areaNameLabel.text = string.Format(I18nMessagesManager.gettext("前往 [74E46B]{0}[-] 中"), MapAreasDataController.Instance.GetAreaName( _curSceneId));


            // Force update starts the download without waiting for the start button.
            if (_isForceUpdate)
            {
                OnStart();
            }
        }
        else 
        {
            // Nothing is left to download, so it shows a red tip, logs, and closes;
            // _downLoadFinish is false, so the stop callback runs.
            TipManager.AddRedTip(string.Format(I18nMessagesManager.gettext("当前场景<{0}>已经没有数据可下载， 请检查数据的正确性"), _curSceneId) );
            GameDebuger.Log(string.Format("DownloadTipDialogue < The areas download error , scene id : {0} > ", _curSceneId), true);
            OnClose();
            return;
        }
    }

    void OnReadRes()
    {
        // Opens the download panel, and OnClose then runs the callback chosen by _downLoadFinish.
        ProxyDownloadPanel.Open();
        OnClose();
    }

    void OnStart()
    {
        SwitchToDownload();

        // Keeps a second download from starting while one is running.
        if (!_downLoading)
        {
            StartCoroutine(BeginDownloadAssets());
        }
    }

    IEnumerator BeginDownloadAssets()
    {
        Lock();
        yield return new WaitForSeconds(2f);
        UnLock();

        List<GameRefIdCom> downLoadAssetsList = null;
        downLoadAssetsList = MapAreasDataController.Instance.GetUnFinishAssetsRefIdFormScene(_curSceneId);

        // Only a non-empty list starts a download and sets _downLoading.
        if (downLoadAssetsList != null && downLoadAssetsList.Count > 0)
        {
            _downLoading = true;
            List<string> downLoadAssetsSortList = ChangRefIdComToString(downLoadAssetsList);
            AssetbundleManager.Instance.DownLoadAssets(downLoadAssetsSortList, _AssetsDownLoadProcess, _AssetDownLoadFinish);
        }
    }

    /// <summary>
    /// Runs when the manager reports that it has finished. It checks the area again, waits for that
    /// check and two more seconds, and then reads whether the area is complete.
    /// </summary>
    IEnumerator _EndDownloadAssets()
    {
        Lock();

        MapAreasDataController.Instance.Check(false, null);

        while( MapAreasDataController.Instance.isChecking )
            yield return new WaitForEndOfFrame();

        yield return new WaitForSeconds(2f);

        bool isFinish = MapAreasDataController.Instance.IsAreaComplete(_curSceneId);
        _downLoadFinish = isFinish;

        UnLock();

        AssetbundleManager.Instance.Clear();

        // Cleared only after the check and Clear, so an OnClose during this wait still only
        // pauses.
        _downLoading = false;

        if (_downLoadFinish)
        {
            // _downLoading is now false, so OnClose closes and runs the finish callback.
            OnClose();
        }
        else 
        {
            SwitchToDefault();
            UpdateDownloadSize();

            // Completes a close requested mid-download; the area is incomplete, so the stop
            // callback runs.
            if (_isCloseWin)
                OnClose();
        }
    }


    /// <summary>
    /// Copies each refId in list order.
    /// </summary>
    List<string> ChangRefIdComToString(List<GameRefIdCom> list)
    {
        List<string> stringList = new List<string>();
        for (int i = 0; i < list.Count; ++i)
        {
            stringList.Add(list[i].refId);
        }

        return stringList;
    }

    void _AssetsDownLoadProcess(int percent)
    {
        // Keeps progress from going backwards: a report of 7 while _percent is 9.3 shows 9%, and a
        // report of 40 jumps to 40%.
        if (percent > _percent)
        {
            _percent = percent;
        }
        else
        {
            percent = (int)_percent;
        }

        if (loadingBar != null)
            loadingBar.sliderValue = (float)percent / 100;

        if (percentLabel != null)
            percentLabel.text = percent + "%";
    }

    void _AssetDownLoadFinish()
    {
        StartCoroutine(_EndDownloadAssets());
    }

    void EndDownloadAssets()
    {
        // Shows the loading tip while asking the manager to stop; later UnLock calls are made only
        // in the coroutines.
        Lock();
        AssetbundleManager.Instance.StopDownLoadAssets();
    }

    void OnPause()
    {
        EndDownloadAssets();
    }

    void SwitchToDownload()
    {
        // Force update shows only the progress view, with no cancel view or close button.
        if (_isForceUpdate)
        {
            downloadStyle.SetActive(true);
            cancelLoadStyle.SetActive(false);
            defaultStyle.SetActive(false);

            closeButton.SetActive(false);
        }
        else 
        {
            downloadStyle.SetActive(true);
            cancelLoadStyle.SetActive(true);
            defaultStyle.SetActive(false);

            closeButton.SetActive(true);
        }
    }

    void SwitchToDefault()
    {
        // Under force update, all three views and the close button are hidden.
        if (_isForceUpdate)
        {
            downloadStyle.SetActive(false);
            cancelLoadStyle.SetActive(false);
            defaultStyle.SetActive(false);

            closeButton.SetActive(false);
        }
        else 
        {
            downloadStyle.SetActive(false);
            cancelLoadStyle.SetActive(false);
            defaultStyle.SetActive(true);

            closeButton.SetActive(true);
        }
    }

    void OnClose()
    {
        // A close during a download becomes a pause, and _isCloseWin lets _EndDownloadAssets
        // finish the close later.
        if (_downLoading)
        {
            _isCloseWin = true;
            OnPause();
            return;
        }

        ProxyDownloadPanel.CloseDialogue();

        if (_downLoadFinish)
        {
            // int.Parse throws FormatException when the scene id is not numeric.
            if (_callBackFinish != null)
                _callBackFinish(int.Parse(_curSceneId) ,_toSceneCameraId, _needPause , _singleTeleport);            
        }
        else 
        {
            if (_callBackStop != null)
                _callBackStop();            
        }
    }

    private void Lock()
    {
        // Lock and UnLock each do nothing when already in the requested state, so nested waits
        // show or stop the tip only once.
        if (_isLock)
            return;

        _isLock = true;
        RequestLoadingTip.Show(string.Empty , true ,false);
    }

    private void UnLock()
    {
        if (!_isLock)
            return;
        _isLock = false;
        RequestLoadingTip.Stop();
    }
}
