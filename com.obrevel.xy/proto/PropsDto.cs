using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PropsDto.
	/// </summary>
	[ProtoContract]
	public class PropsDto
	{
		[ProtoMember(1)]
		public int id;
	}
}
