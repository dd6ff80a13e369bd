using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.tower.dto.TowerRankListDto.
	/// The base-class fields travel in parentTowerRankListDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class TowerRankListDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentTowerRankListDto;
		[ProtoMember(2)]
		public List<TowerRankDto> ranks = new List<TowerRankDto>();
	}
}
