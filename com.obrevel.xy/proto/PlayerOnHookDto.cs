using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.onhook.dto.PlayerOnHookDto.
	/// The base-class fields travel in parentPlayerOnHookDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerOnHookDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerOnHookDto;
		[ProtoMember(2)]
		public string playerId;
		[ProtoMember(3)]
		public int onHookLastTimes;
	}
}
