using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengeInviteResultDto.
	/// The base-class fields travel in parentChallengeInviteResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class ChallengeInviteResultDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentChallengeInviteResultDto;
		[ProtoMember(2)]
		public int remainTime;
		[ProtoMember(3)]
		public int code;
		[ProtoMember(4)]
		public string targetId;
	}
}
