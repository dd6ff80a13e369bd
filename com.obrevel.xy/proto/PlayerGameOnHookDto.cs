using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.gameonhook.dto.PlayerGameOnHookDto.
	/// The base-class fields travel in parentPlayerGameOnHookDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerGameOnHookDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerGameOnHookDto;
		[ProtoMember(2)]
		public string id;
		[ProtoMember(3)]
		public int lastAutoGameTimes;
	}
}
