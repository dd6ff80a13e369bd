using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetQualificationDto.
	/// The base-class fields travel in parentPetQualificationDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetQualificationDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetQualificationDto;
		[ProtoMember(2)]
		public int nature;
		[ProtoMember(3)]
		public int power;
		[ProtoMember(4)]
		public int agility;
		[ProtoMember(5)]
		public int intelligence;
		[ProtoMember(6)]
		public int endurance;
		[ProtoMember(7)]
		public int spirit;
	}
}
