using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetDrawAdvanceRefreshResultDto.
	/// The base-class fields travel in parentPetDrawAdvanceRefreshResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetDrawAdvanceRefreshResultDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetDrawAdvanceRefreshResultDto;
		[ProtoMember(2)]
		public int petDrawId;
		[ProtoMember(3)]
		public PetItem petItem;
		[ProtoMember(4)]
		public int freeTimesCd;
		[ProtoMember(5)]
		public int remainFreeTimes;
	}
}
