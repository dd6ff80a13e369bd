using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.tower.dto.TowerRankDto.
	/// The base-class fields travel in parentTowerRankDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class TowerRankDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentTowerRankDto;
		[ProtoMember(2)]
		public ShortXYPlayerDto playerDto;
		[ProtoMember(3)]
		public int combatPower;
		[ProtoMember(4)]
		public int top;
		[ProtoMember(5)]
		public int rank;
	}
}
