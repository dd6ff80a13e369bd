/*
 * Protobuf-net contract of six int fields. PetDrawPrizeConverter copies all six in both
 * directions.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetDrawPrize.
	/// </summary>
	[ProtoContract]
	public class PetDrawPrize
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int petId;
		[ProtoMember(3)]
		public int countLimit;
		[ProtoMember(4)]
		public int rate;
		[ProtoMember(5)]
		public int type;
		[ProtoMember(6)]
		public int enable;
	}
}
