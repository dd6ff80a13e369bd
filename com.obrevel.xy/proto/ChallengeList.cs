using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengeList.
	/// The base-class fields travel in parentChallengeList, not in this message.
	/// </summary>
	[ProtoContract]
	public class ChallengeList
	{
		[ProtoMember(1)]
		public GeneralResponse parentChallengeList;
		[ProtoMember(2)]
		public List<ChallengePlayerDto> playerDtos = new List<ChallengePlayerDto>();
	}
}
