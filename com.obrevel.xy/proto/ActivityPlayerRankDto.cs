using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.dto.ActivityPlayerRankDto.
	/// </summary>
	[ProtoContract]
	public class ActivityPlayerRankDto
	{
		[ProtoMember(1)]
		public int rank;
		[ProtoMember(2)]
		public ShortXYPlayerDto player;
	}
}
