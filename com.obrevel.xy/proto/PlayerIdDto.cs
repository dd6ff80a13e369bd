using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerIdDto.
	/// The base-class fields travel in parentPlayerIdDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerIdDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerIdDto;
		[ProtoMember(2)]
		public string id;
	}
}
