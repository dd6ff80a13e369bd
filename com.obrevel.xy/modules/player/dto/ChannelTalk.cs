
/*
 * Holds one chat message with a sayer and a listener, each side carrying an id, a name, a VIP id
 * and GM and guide flags.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class ChannelTalk
	{
		public const int ChannelType_CurrentChannel = 0;

		public const int ChannelType_WorldChannel = 1;

		public const int ChannelType_SystemChannel = 2;

		public const int ChannelType_GuildChannel = 3;

		public const int ChannelType_TeamChannel = 4;

		public const int ChannelType_PrivalChannel = 5;

		public string sayerId;

		public string sayerName;

		public string message;

		/// <summary>
		/// Compare this against the ChannelType_ constants above, which run 0 through 5.
		/// </summary>
		public int channelType;

		public string listenerId;

		public string listenerName;

		public int sayerVipId;

		public int listenerVipId;

		public bool sayerGm;

		public bool listenerGm;

		public bool sayerGuide;

		public bool listenerGuide;
	}
}
