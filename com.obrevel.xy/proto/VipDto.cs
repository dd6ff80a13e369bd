using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.VipDto.
	/// The base-class fields travel in parentVipDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class VipDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentVipDto;
		[ProtoMember(2)]
		public int vipId;
		[ProtoMember(3)]
		public string playerId;
	}
}
