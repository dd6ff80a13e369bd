/*
 * Describes one escort tool entry as a flat protobuf message of twenty-three fields, three strings
 * and twenty integers, with no nested parent part.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.escort.data.EscortTools.
	/// </summary>
	[ProtoContract]
	public class EscortTools
	{
		/// <summary>
		/// Tags 1 to 23 give each field its identity on the wire, so renumbering or reusing one
		/// makes old and new peers misread each other's data.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string icon;
		[ProtoMember(4)]
		public string model;
		[ProtoMember(5)]
		public int successRate;
		[ProtoMember(6)]
		public int failAddRate;
		[ProtoMember(7)]
		public int excortTime;
		[ProtoMember(8)]
		public int rewardItemsId;
		[ProtoMember(9)]
		public int specialAddRate;
		[ProtoMember(10)]
		public int order;
		[ProtoMember(11)]
		public int deBuffTime;
		[ProtoMember(12)]
		public int buffTime;
		[ProtoMember(13)]
		public int sliverFactor1;
		[ProtoMember(14)]
		public int sliverFactor2;
		[ProtoMember(15)]
		public int expFactor1;
		[ProtoMember(16)]
		public int expFactor2;
		[ProtoMember(17)]
		public int robSilverRate;
		[ProtoMember(18)]
		public int robExpRate;
		[ProtoMember(19)]
		public int beRobSilverRate;
		[ProtoMember(20)]
		public int beRobExpRate;
		[ProtoMember(21)]
		public int copper;
		[ProtoMember(22)]
		public int robPoint;
		[ProtoMember(23)]
		public int point;
	}
}
