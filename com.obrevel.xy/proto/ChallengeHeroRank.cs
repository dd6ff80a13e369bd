using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.dto.ChallengeHeroRank.
	/// The base-class fields travel in parentChallengeHeroRank, not in this message.
	/// </summary>
	[ProtoContract]
	public class ChallengeHeroRank
	{
		[ProtoMember(1)]
		public GeneralResponse parentChallengeHeroRank;
		[ProtoMember(2)]
		public List<ChallengePlayerDto> heroRanks = new List<ChallengePlayerDto>();
	}
}
