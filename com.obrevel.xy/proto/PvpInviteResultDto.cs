using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.PvpInviteResultDto.
	/// The base-class fields travel in parentPvpInviteResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PvpInviteResultDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPvpInviteResultDto;
		[ProtoMember(2)]
		public int remainTime;
		[ProtoMember(3)]
		public int code;
		[ProtoMember(4)]
		public string targetId;
	}
}
