using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.dto.CycleRefreshMissonDto.
	/// The base-class fields travel in parentCycleRefreshMissonDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class CycleRefreshMissonDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentCycleRefreshMissonDto;
		[ProtoMember(2)]
		public long remainRefreshTimes;
		[ProtoMember(3)]
		public List<PlayerCycleRefreshMissonDto> missions = new List<PlayerCycleRefreshMissonDto>();
		[ProtoMember(4)]
		public int overCount;
		[ProtoMember(5)]
		public bool rewarded;
	}
}
