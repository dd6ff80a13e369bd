using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.copy.dto.PlayerCopyDto.
	/// The base-class fields travel in parentPlayerCopyDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerCopyDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerCopyDto;
		[ProtoMember(2)]
		public int copyId;
		[ProtoMember(3)]
		public int lastTimes;
		[ProtoMember(4)]
		public bool hasPassedBase;
		[ProtoMember(5)]
		public int keepCopyId;
		[ProtoMember(6)]
		public int challengeType;
		[ProtoMember(7)]
		public int buyVipChannengeTime;
	}
}
