/*
 * Protobuf-net contract for a challenge rank interval row; tags 1 to 4 fix each field's wire
 * position.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.data.ChallengeRankInterval.
	/// </summary>
	[ProtoContract]
	public class ChallengeRankInterval
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
		[ProtoMember(3)]
		public int maxRank;
		[ProtoMember(4)]
		public int interval;
	}
}
