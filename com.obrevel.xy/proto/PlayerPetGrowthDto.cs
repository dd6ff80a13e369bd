using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PlayerPetGrowthDto.
	/// The base-class fields travel in parentPlayerPetGrowthDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerPetGrowthDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerPetGrowthDto;
		[ProtoMember(2)]
		public int holeId;
		[ProtoMember(3)]
		public bool hasOpen;
		[ProtoMember(4)]
		public long lastCdTimes;
	}
}
