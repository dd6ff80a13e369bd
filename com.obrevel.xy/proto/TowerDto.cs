using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.tower.dto.TowerDto.
	/// The base-class fields travel in parentTowerDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class TowerDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentTowerDto;
		[ProtoMember(2)]
		public int remainCount;
		[ProtoMember(3)]
		public int difficultyType;
		[ProtoMember(4)]
		public int towerId;
		[ProtoMember(5)]
		public List<int> historyTop = new List<int>();
		[ProtoMember(6)]
		public int remainTime;
		[ProtoMember(7)]
		public int boughtChallengeTime;
		[ProtoMember(8)]
		public int autoGameRemainms;
		[ProtoMember(9)]
		public int towerState;
	}
}
