using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.ChannelShowEquipment.
	/// </summary>
	[ProtoContract]
	public class ChannelShowEquipment
	{
		[ProtoMember(1)]
		public EquipmentDto equipmentDto;
		[ProtoMember(2)]
		public ChannelTalk channelTalk;
	}
}
