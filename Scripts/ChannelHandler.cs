/*
 * Maps localized channel names to numeric channel ids and shows a channel-select panel while the
 * base switch is on. The prefab is spawned once in Awake and instantiated under _parent each time
 * the switch turns on; turning it off destroys that instance. The panel's ChannelSelectController
 * reports the chosen name to OnChannelSelectChanged, which looks up the id, notifies
 * onChannelSelectCompleted, shows the name's first character and calls Set(false).
 */
using UnityEngine;
using System.Collections.Generic;

public class ChannelHandler : UIChatBaseHandler
{
    public const string NAME = "Prefabs/Chat/ChannelSelectPanel";

    public delegate void OnChannelSelectCompleted(int channel);
    public OnChannelSelectCompleted onChannelSelectCompleted;

    private Dictionary<string, int> _channelDict;

    private GameObject mPrefab;
    private GameObject mPanel;
    private UILabel mLabel;

    protected override void Awake()
    {
        base.Awake();

        InitChannelDict();
        InitPrefab();

        mLabel = GetComponentInChildren<UILabel>();
    }

    private void OnDestroy()
    {
        if (null != _channelDict)
        {
            _channelDict.Clear();
            _channelDict = null;
        }
    }

    private void InitChannelDict()
    {
        // Keys are gettext results, so a lookup only matches when the panel localizes the same
        // source strings; two channels with the same translation would make Add throw.
        _channelDict = new Dictionary<string, int>(4);
        _channelDict.Add(I18nMessagesManager.gettext("世界"), 1);
        _channelDict.Add(I18nMessagesManager.gettext("帮会"), 3);
        _channelDict.Add(I18nMessagesManager.gettext("私聊"), 5);
    }

    private void InitPrefab()
    {
        mPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(NAME) as GameObject;
    }

    protected override void OnSwitchChanged(bool checked_)
    {
        if (checked_)
        {
            // While a panel exists, another switch-on is ignored, so at most one panel instance
            // lives at a time.
            if (mPanel != null)
            {
                Debug.LogWarning("warn");
                return;
            }

            GameObject go = Utility.AddChild(_parent, mPrefab, 0, 0, -3);
            ChannelSelectController controller = go.GetComponent<ChannelSelectController>();
            controller.onChannelSelectHandler = OnChannelSelectChanged;
            mPanel = go;
        }
        else
        {
            NGUITools.Destroy(mPanel);
            mPanel = null;
        }
    }

    private void OnChannelSelectChanged(string channel_)
    {
        if (!_channelDict.ContainsKey(channel_))
        {
            Debug.LogError("not existed!");
            return;
        }

        int channel = _channelDict[channel_];

        if (null != onChannelSelectCompleted)
        {
            onChannelSelectCompleted(channel);
        }

        // Shows only the first character, e.g. a name "ABC" gives "A"; an empty name clears the
        // label.
        mLabel.text = !string.IsNullOrEmpty(channel_) ? channel_[0].ToString() : string.Empty;
        Set(false);
    }

    public void SetToPrivateChat()
    {
        mLabel.text = I18nMessagesManager.gettext("私");
    }
}
