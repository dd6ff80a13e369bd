using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.tower.dto.TowerAutoGameDto.
	/// The base-class fields travel in parentTowerAutoGameDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class TowerAutoGameDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentTowerAutoGameDto;
		[ProtoMember(2)]
		public List<int> rewardPets = new List<int>();
		[ProtoMember(3)]
		public List<ItemDto> rewardItems = new List<ItemDto>();
		[ProtoMember(4)]
		public int towerId;
	}
}
