/*
 * Protobuf-net contract holding a list of PetDto messages, a trace type id and a list of
 * SimpleLineupPetDto messages; both lists start empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetAddNotify.
	/// </summary>
	[ProtoContract]
	public class PetAddNotify
	{
		[ProtoMember(1)]
		public List<PetDto> pets = new List<PetDto>();
		[ProtoMember(2)]
		public int traceTypeId;
		[ProtoMember(3)]
		public List<SimpleLineupPetDto> lineupPets = new List<SimpleLineupPetDto>();
	}
}
