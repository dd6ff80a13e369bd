using UnityEngine;

/// <summary>
/// The send channel button of the chat panel: each click goes to the next channel (world, guild,
/// private) and shows its first character; SetToSpecifiedChannel goes to a channel without
/// reporting it.
/// </summary>
public class UIChannelStatusSwitch : UIStatusSwitch
{
    public UILabel channelLabel;

    void Awake()
    {
        AddChannels();
    }

    // The panel may set the channel before this button's Awake has run.
    private void AddChannels()
    {
        if (StatusList.Count > 0)
        {
            return;
        }
        AddStatus((int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_WORLD);
        AddStatus((int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_GUILD);
        AddStatus((int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_PRIVATE);
    }

    public void SetToSpecifiedChannel(int channel_)
    {
        AddChannels();
        int index = StatusList.IndexOf(channel_);
        if (index < 0)
        {
            Debug.LogError("unknown channel " + channel_);
            return;
        }
        ForceSwitchTo(index, false);
    }

    protected override void HandleStatusChanged(int value_)
    {
        if (channelLabel == null)
        {
            return;
        }
        string name;
        switch (value_)
        {
            case (int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_WORLD:
                name = I18nMessagesManager.gettext("世界");
                break;
            case (int)LiuLanSetting.CHAT_PROTO_TYPE.CHANNEL_GUILD:
                name = I18nMessagesManager.gettext("帮会");
                break;
            default:
                name = I18nMessagesManager.gettext("私聊");
                break;
        }
        channelLabel.text = name.Substring(0, 1);
    }
}
