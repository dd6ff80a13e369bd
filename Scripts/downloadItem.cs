/*
 * Drives one row of a download list for a single resource. InitItem stores the info record and two
 * callbacks, then renders it. Progress and size updates write into the stored record and re-render
 * through UpdateInfo, which can promote the state to finished. The control button toggles between
 * started and stopped and notifies the control callback. The reward buttons notify the reward
 * callback only for a finished, unclaimed item.
 */
using UnityEngine;

public class downloadItem : MonoBehaviour
{

    /// <summary>
    /// Sprite names picked by ParseStateSprite for the control button.
    /// </summary>
    private const string STATE_PAUSE = "stop";
    private const string STATE_START = "start";
    private const string STATE_OK = "ok";

    //自己
    public UIButton _controlBtn;
    public UILabel _resInfo;
    public UILabel _sizeInfo;
    public UILabel _loadingInfo;
    public UISlider _loadingBar;
    public UISprite _controlBtnSprite;

    /// <summary>
    /// Optional; when set it shows the first reward item and supplies tips.
    /// </summary>
    public DownloadItemCell itemCell;

    public GameObject _rewardBtn;

    //data
    private DownloadItemInfo _downLoadInfo;

    public delegate void CallBack(DownloadItemInfo info);

    private CallBack processRewardMessage;
    private CallBack processControlMessage;

    /// <summary>
    /// Must run before any update or click method, since all of them read _downLoadInfo. Only index
    /// 0 of itemId and itemCount is displayed.
    /// </summary>
    public void InitItem(DownloadItemInfo dInfo, CallBack rewardCallBack, CallBack controlCallBack)
    {
        _downLoadInfo = dInfo;
        processRewardMessage = rewardCallBack;
        processControlMessage = controlCallBack;

        if (itemCell != null)
        {
            itemCell.setData(_downLoadInfo.section.itemConfig.itemId[0], _downLoadInfo.section.itemConfig.itemCount[0]);
        }

        UpdateReward();
        UpdateInfo();
    }

    public void UpdateReward()
    {
    }

    public void UpdateInfo()
    {
        // Progress of 1.0 or more forces TYPE_OK and disables the button collider. Nothing in this
        // class moves the state out of TYPE_OK again.
        if (_downLoadInfo.precent >= 1.0f)
        {
            _downLoadInfo.state = DownLoadState.TYPE_OK;

            _controlBtn.GetComponent<BoxCollider>().enabled = false;
        }

        _resInfo.text = _downLoadInfo.resInfo;
        // For example, a size of 12.345 shows as "(12.35M)".
        _sizeInfo.text = string.Format("({0}M)", _downLoadInfo.size.ToString("0.00"));
        _loadingBar.sliderValue = _downLoadInfo.precent;
        _loadingInfo.text = ParseStateLoadingInfo(_downLoadInfo.state, _downLoadInfo.precent);
        _controlBtnSprite.spriteName = ParseStateSprite(_downLoadInfo.state);

        // Reward button visibility changes only once the item is finished; before that it keeps
        // its current active state.
        if (_downLoadInfo.state == DownLoadState.TYPE_OK)
        {
            if (_downLoadInfo.isGetReward)
            {
                _rewardBtn.SetActive(false);
            }
            else
            {
                _rewardBtn.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Storing progress then re-rendering can flip the state to TYPE_OK.
    /// </summary>
    public void UpdatePrecess(float precent)
    {
        _downLoadInfo.precent = precent;
        UpdateInfo();
    }

    public void UpdataSize(float size)
    {
        _downLoadInfo.size = size;
        UpdateInfo();
    }
    /// <summary>
    /// Ignored once finished, so the control button that UpdateInfo disabled stays disabled.
    /// </summary>
    public void SetStateActive(bool flag)
    {
        if (_controlBtn != null)
        {
            if (_downLoadInfo.state == DownLoadState.TYPE_OK) return;

            _controlBtn.UpdateColor(flag,true);
           _controlBtn.GetComponent<BoxCollider>().enabled = flag;
        }
    }

    void OnDestroy()
    {
        processControlMessage = null;
        processControlMessage = null;

    }

    private string ParseStateSprite(DownLoadState state)
    {
        switch (state)
        {
            case DownLoadState.TYPE_OK: return STATE_OK;
            case DownLoadState.TYPE_STOP: return STATE_PAUSE;
            default: return STATE_START;
        }
    }

    /// <summary>
    /// TYPE_START and every other unfinished state use different message keys, both with
    /// one-decimal percent; for example, 0.4567 renders as "45.7".
    /// </summary>
    private string ParseStateLoadingInfo(DownLoadState state, float precent)
    {
        if (state == DownLoadState.TYPE_OK)
        {
            return I18nMessagesManager.gettext("完成");
        }
        else if (state == DownLoadState.TYPE_START)
        {
            return string.Format(I18nMessagesManager.gettext("完成度 ({0}%)"), (precent * 100).ToString("0.0"));
        }

        return string.Format(I18nMessagesManager.gettext("下载中 ({0}%)"), (precent * 100).ToString("0.0"));
    }

    /// <summary>
    /// A finished, unclaimed item claims its reward; in any other case the item cell shows its
    /// tips.
    /// </summary>
    private void OnRewardClick()
    {
        if (_downLoadInfo.state == DownLoadState.TYPE_OK && !_downLoadInfo.isGetReward)
        {
            if (processRewardMessage != null)
            {
                processRewardMessage(_downLoadInfo);
            }
        }
        else
        {
            if (itemCell != null)
            {
                itemCell.OnShowTips();
            }
        }
    }

    private void OnRewardBtnClick()
    {
        if (_downLoadInfo.state == DownLoadState.TYPE_OK && !_downLoadInfo.isGetReward)
        {
            if (processRewardMessage != null)
            {
                processRewardMessage(_downLoadInfo);
            }
        }
    }

    /// <summary>
    /// TYPE_START becomes TYPE_STOP and any other unfinished state becomes TYPE_START. The display
    /// is refreshed before the callback, so the callback sees the new state.
    /// </summary>
    public void OnControllerClick()
    {
        if (_downLoadInfo.state == DownLoadState.TYPE_OK)
        {
            return;
        }

        if (_downLoadInfo.state == DownLoadState.TYPE_START)
        {
            _downLoadInfo.state = DownLoadState.TYPE_STOP;
        }
        else
        {
            _downLoadInfo.state = DownLoadState.TYPE_START;
        }

        UpdateInfo();

        GameDebuger.Log("Item id:" + _downLoadInfo.resID + " OnControlerClick", true);
        if (processControlMessage != null)
        {
            processControlMessage(_downLoadInfo);
        }
    }
}
