using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankList.
	/// The base-class fields travel in parentCrossPlayerScoreRankList, not in this message.
	/// </summary>
	[ProtoContract]
	public class CrossPlayerScoreRankList
	{
		[ProtoMember(1)]
		public GeneralResponse parentCrossPlayerScoreRankList;
		[ProtoMember(2)]
		public List<CrossPlayerScoreRankDto> rankList = new List<CrossPlayerScoreRankDto>();
	}
}
