using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.ServerTimeDto.
	/// </summary>
	[ProtoContract]
	public class ServerTimeDto
	{
		[ProtoMember(1)]
		public long time;
	}
}
