/*
 * Protobuf-net contract of eight fields, seven int and one desc string. PetGrowthHoleConverter
 * copies it to and from the domain PetGrowthHole.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetGrowthHole.
	/// </summary>
	[ProtoContract]
	public class PetGrowthHole
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string desc;
		[ProtoMember(3)]
		public int openConsumeGold;
		[ProtoMember(4)]
		public int preHoleId;
		[ProtoMember(5)]
		public int cdTime;
		[ProtoMember(6)]
		public int addRateMulit;
		[ProtoMember(7)]
		public int resetGold;
		[ProtoMember(8)]
		public int intimate;
	}
}
