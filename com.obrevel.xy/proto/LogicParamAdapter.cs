using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.LogicParamAdapter.
	/// </summary>
	[ProtoContract]
	public class LogicParamAdapter
	{
	}
}
