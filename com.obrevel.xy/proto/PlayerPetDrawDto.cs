using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PlayerPetDrawDto.
	/// The base-class fields travel in parentPlayerPetDrawDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerPetDrawDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerPetDrawDto;
		[ProtoMember(2)]
		public int petDrawId;
		[ProtoMember(3)]
		public PetDrawDto petDrawInfo;
		[ProtoMember(4)]
		public PetDrawRecordListDto records;
		[ProtoMember(5)]
		public int normalRemainFreeTimes;
		[ProtoMember(6)]
		public int normalFreeCd;
		[ProtoMember(7)]
		public int advanceRemainFreeTimes;
		[ProtoMember(8)]
		public int advanceFreeCd;
	}
}
