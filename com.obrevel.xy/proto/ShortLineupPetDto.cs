/*
 * Places one pet in a lineup by position, with its cultivation id; all fields are ints.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.ShortLineupPetDto.
	/// </summary>
	[ProtoContract]
	public class ShortLineupPetDto
	{
		[ProtoMember(1)]
		public int petId;
		[ProtoMember(2)]
		public int position;
		[ProtoMember(3)]
		public int cultivationId;
	}
}
