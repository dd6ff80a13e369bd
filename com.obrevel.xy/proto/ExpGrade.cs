/*
 * Holds one experience grade row: a 64-bit needExp, a float factor and four int fields, each
 * identified on the wire by its tag.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.ExpGrade.
	/// </summary>
	[ProtoContract]
	public class ExpGrade
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public long needExp;
		[ProtoMember(3)]
		public int maxPoint;
		[ProtoMember(4)]
		public int talentPoint;
		[ProtoMember(5)]
		public int maxFriendCount;
		[ProtoMember(6)]
		public float challengeExpFactor;
	}
}
