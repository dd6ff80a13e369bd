/*
 * Protobuf contract of six int fields under tags 1 to 6. Decoding matches fields by these tags, so
 * renumbering one would misread existing encoded data.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetSpecialPetCompose.
	/// </summary>
	[ProtoContract]
	public class PetSpecialPetCompose
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int petId1;
		[ProtoMember(3)]
		public int petId2;
		[ProtoMember(4)]
		public int resultPetId;
		[ProtoMember(5)]
		public int composeMaterialId;
		[ProtoMember(6)]
		public int composeMaterialNum;
	}
}
