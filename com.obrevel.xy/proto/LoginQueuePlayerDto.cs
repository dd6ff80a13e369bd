using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.LoginQueuePlayerDto.
	/// The base-class fields travel in parentLoginQueuePlayerDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class LoginQueuePlayerDto
	{
		[ProtoMember(1)]
		public string token;
		[ProtoMember(2)]
		public int waitCd;
		[ProtoMember(3)]
		public int waitCount;
		[ProtoMember(4)]
		public GeneralResponse parentLoginQueuePlayerDto;
	}
}
