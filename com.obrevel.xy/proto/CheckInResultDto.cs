using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.CheckInResultDto.
	/// </summary>
	[ProtoContract]
	public class CheckInResultDto
	{
		[ProtoMember(1)]
		public bool success;
	}
}
