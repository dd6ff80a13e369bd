using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.escort.dto.EscortDto.
	/// The base-class fields travel in parentEscortDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class EscortDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentEscortDto;
		[ProtoMember(2)]
		public int toolIds;
		[ProtoMember(3)]
		public int failAddRate;
		[ProtoMember(4)]
		public int lastEscortTimes;
		[ProtoMember(5)]
		public int lastRobTimes;
		[ProtoMember(6)]
		public int beRobAmount;
	}
}
