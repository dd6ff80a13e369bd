/*
 * Protobuf-net contract for a cycle mission type with 17 int or string fields, including a grade
 * range and factor pairs for exp, silver, contribution and guild assets.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.CycleMissionType.
	/// </summary>
	[ProtoContract]
	public class CycleMissionType
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int maxCount;
		[ProtoMember(4)]
		public int extraRewardCount;
		[ProtoMember(5)]
		public int fallItemId;
		[ProtoMember(6)]
		public string description;
		[ProtoMember(7)]
		public int minGrade;
		[ProtoMember(8)]
		public int maxGrade;
		/// <summary>
		/// Each reward kind carries two factors, numbered 1 and 2, on adjacent tags.
		/// </summary>
		[ProtoMember(9)]
		public int expFactor1;
		[ProtoMember(10)]
		public int expFactor2;
		[ProtoMember(11)]
		public int silverFactor1;
		[ProtoMember(12)]
		public int silverFactor2;
		[ProtoMember(13)]
		public int contributionFactor1;
		[ProtoMember(14)]
		public int contributionFactor2;
		[ProtoMember(15)]
		public int guildAssetsFactor1;
		[ProtoMember(16)]
		public int guildAssetsFactor2;
		[ProtoMember(17)]
		public int cycleMissionTypeId;
	}
}
