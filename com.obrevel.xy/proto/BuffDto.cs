using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.boss.dto.BuffDto.
	/// The base-class fields travel in parentBuffDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class BuffDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentBuffDto;
		[ProtoMember(2)]
		public int buffId;
		[ProtoMember(3)]
		public int buffValue;
		[ProtoMember(4)]
		public int size;
	}
}
