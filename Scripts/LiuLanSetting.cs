/// <summary>
/// Settings of the chat browsing view.
/// </summary>
public class LiuLanSetting
{
	/// <summary>Chat channels as the protocol numbers them (ChannelTalk.channelType).</summary>
	public enum CHAT_PROTO_TYPE
	{
		CHANNEL_CURRENT = 0,
		CHANNEL_WORLD = 1,
		CHANNEL_SYSTEM = 2,
		CHANNEL_GUILD = 3,
		CHANNEL_TEAM = 4,
		CHANNEL_PRIVATE = 5,
	}
}
