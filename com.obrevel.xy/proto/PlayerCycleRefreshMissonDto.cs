using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.dto.PlayerCycleRefreshMissonDto.
	/// The base-class fields travel in parentPlayerCycleRefreshMissonDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerCycleRefreshMissonDto
	{
		[ProtoMember(1)]
		public PlayerMissionDto parentPlayerCycleRefreshMissonDto;
		[ProtoMember(2)]
		public int rewardLevel;
		[ProtoMember(3)]
		public int orderId;
	}
}
