using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameDestroyNotify.
	/// </summary>
	[ProtoContract]
	public class GameDestroyNotify
	{
	}
}
