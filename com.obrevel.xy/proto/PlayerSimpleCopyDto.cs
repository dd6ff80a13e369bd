using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.copy.dto.PlayerSimpleCopyDto.
	/// The base-class fields travel in parentPlayerSimpleCopyDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerSimpleCopyDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerSimpleCopyDto;
		[ProtoMember(2)]
		public int copyId;
		[ProtoMember(3)]
		public int lastTimes;
		[ProtoMember(4)]
		public bool hasPassedBase;
		[ProtoMember(5)]
		public int buyVipChannengeTime;
	}
}
