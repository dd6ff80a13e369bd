/*
 * Protobuf contract of six int fields, each bound to a fixed tag from 1 to 6. A field missing from
 * the encoded data decodes as 0.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetSpecialRaceCompose.
	/// </summary>
	[ProtoContract]
	public class PetSpecialRaceCompose
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int petId;
		[ProtoMember(3)]
		public int raceId;
		[ProtoMember(4)]
		public int resultPetId;
		[ProtoMember(5)]
		public int composeMaterialId;
		[ProtoMember(6)]
		public int composeMaterialNum;
	}
}
