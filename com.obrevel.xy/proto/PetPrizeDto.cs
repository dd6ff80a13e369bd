/*
 * Protobuf contract of three int fields and one long id, bound to wire tags 1 to 4.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetPrizeDto.
	/// </summary>
	[ProtoContract]
	public class PetPrizeDto
	{
		[ProtoMember(1)]
		public int petDrawPrizeId;
		[ProtoMember(2)]
		public int remainCount;
		[ProtoMember(3)]
		public int type;
		[ProtoMember(4)]
		public long id;
	}
}
