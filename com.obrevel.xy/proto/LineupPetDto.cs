using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.LineupPetDto.
	/// </summary>
	[ProtoContract]
	public class LineupPetDto
	{
		[ProtoMember(1)]
		public PetDto petDto;
		[ProtoMember(2)]
		public int position;
		[ProtoMember(3)]
		public int aiId;
	}
}
