using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.active.dto.PlayerActiveResetNotify.
	/// </summary>
	[ProtoContract]
	public class PlayerActiveResetNotify
	{
	}
}
