/*
 * Turns the panel's three channel buttons into calls of onChannelSelectHandler with the localized
 * channel name, the same strings ChannelHandler uses as its dictionary keys.
 */
using UnityEngine;

public class ChannelSelectController : MonoBehaviour
{
    public delegate void OnChannelSelectHandler(string channel);
    public OnChannelSelectHandler onChannelSelectHandler;

    private void OnWorldButtonClicked()
    {
        SendHandler(I18nMessagesManager.gettext("世界"));
    }

    private void OnBanghuiButtonClicked()
    {
        SendHandler(I18nMessagesManager.gettext("帮会"));
    }

    private void OnSiliaoButtonClicked()
    {
        SendHandler(I18nMessagesManager.gettext("私聊"));
    }

    private void SendHandler(string channel)
    {
        // With no handler assigned, clicks do nothing.
        if (null != onChannelSelectHandler)
        {
            onChannelSelectHandler(channel);
        }
    }
}
