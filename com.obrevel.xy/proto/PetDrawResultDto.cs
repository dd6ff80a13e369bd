using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetDrawResultDto.
	/// The base-class fields travel in parentPetDrawResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetDrawResultDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetDrawResultDto;
		[ProtoMember(2)]
		public int nextId;
		[ProtoMember(3)]
		public PetItem petItem;
		[ProtoMember(4)]
		public int freeTimesCd;
		[ProtoMember(5)]
		public int remainFreeTimes;
	}
}
