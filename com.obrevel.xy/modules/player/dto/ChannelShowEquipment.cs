/*
 * Pairs an EquipmentDto with a ChannelTalk, beside two int code sets: ChannelType from 0 to 5 and
 * ChannelShowType from 0 to 2 (Props, Equipment, Pet).
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class ChannelShowEquipment
	{

		/* constants */
		public const int ChannelType_CurrentChannel = 0;
		public const int ChannelType_WorldChannel = 1;
		public const int ChannelType_SystemChannel = 2;
		public const int ChannelType_GuildChannel = 3;
		public const int ChannelType_TeamChannel = 4;
		public const int ChannelType_PrivalChannel = 5;
		public const int ChannelShowType_Props = 0;
		public const int ChannelShowType_Equipment = 1;
		public const int ChannelShowType_Pet = 2;

		public EquipmentDto equipmentDto;
		public ChannelTalk channelTalk;
	}
}
