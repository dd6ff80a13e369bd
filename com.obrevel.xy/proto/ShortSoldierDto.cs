using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.ShortSoldierDto.
	/// </summary>
	[ProtoContract]
	public class ShortSoldierDto
	{
		[ProtoMember(1)]
		public string id;
	}
}
