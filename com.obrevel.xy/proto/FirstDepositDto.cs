using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.FirstDepositDto.
	/// </summary>
	[ProtoContract]
	public class FirstDepositDto
	{
	}
}
