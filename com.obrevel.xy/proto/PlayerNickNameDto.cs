using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerNickNameDto.
	/// The base-class fields travel in parentPlayerNickNameDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerNickNameDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerNickNameDto;
		[ProtoMember(2)]
		public string nickname;
	}
}
