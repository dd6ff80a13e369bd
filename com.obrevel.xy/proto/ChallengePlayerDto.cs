using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengePlayerDto.
	/// The base-class fields travel in parentChallengePlayerDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class ChallengePlayerDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentChallengePlayerDto;
		[ProtoMember(2)]
		public int rank;
		[ProtoMember(3)]
		public int protectTime;
		[ProtoMember(4)]
		public ShortXYPlayerDto player;
		[ProtoMember(5)]
		public int fighting;
	}
}
