using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PetDrawRecordDto.
	/// The base-class fields travel in parentPetDrawRecordDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PetDrawRecordDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPetDrawRecordDto;
		[ProtoMember(2)]
		public long id;
		[ProtoMember(3)]
		public long playerId;
		[ProtoMember(4)]
		public string playerName;
		[ProtoMember(5)]
		public int petId;
	}
}
