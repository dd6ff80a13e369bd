using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.PetCallResultDto.
	/// The base-class fields travel in parentPetCallResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetCallResultDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetCallResultDto;
		[ProtoMember(2)]
		public List<PetItem> petItems = new List<PetItem>();
		[ProtoMember(3)]
		public int freeTimesCd;
		[ProtoMember(4)]
		public int remainFreeTimes;
	}
}
