using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cross.dto.CrossPlayerScoreRankDto.
	/// The base-class fields travel in parentCrossPlayerScoreRankDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class CrossPlayerScoreRankDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentCrossPlayerScoreRankDto;
		[ProtoMember(2)]
		public int rank;
		[ProtoMember(3)]
		public ShortXYPlayerDto playerDto;
		[ProtoMember(4)]
		public int stairId;
		[ProtoMember(5)]
		public int score;
	}
}
