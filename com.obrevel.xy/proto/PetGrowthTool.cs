/*
 * Protobuf-net contract of seven fields: an id, a desc string, a vip bool and four int values.
 * PetGrowthToolConverter copies it.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetGrowthTool.
	/// </summary>
	[ProtoContract]
	public class PetGrowthTool
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string desc;
		[ProtoMember(3)]
		public int consumeGold;
		[ProtoMember(4)]
		public int rateMulit;
		[ProtoMember(5)]
		public bool vip;
		[ProtoMember(6)]
		public int intimateMulit;
		[ProtoMember(7)]
		public int consumeSilver;
	}
}
