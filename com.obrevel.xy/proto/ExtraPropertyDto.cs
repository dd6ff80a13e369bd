using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.ExtraPropertyDto.
	/// </summary>
	[ProtoContract]
	public class ExtraPropertyDto
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int effect;
	}
}
