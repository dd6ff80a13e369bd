using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetComposeResultDto.
	/// The base-class fields travel in parentPetComposeResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetComposeResultDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetComposeResultDto;
		[ProtoMember(2)]
		public bool success;
		[ProtoMember(3)]
		public PetAddNotify addPlayerPets;
		[ProtoMember(4)]
		public List<string> removePlayerPetIds = new List<string>();
	}
}
