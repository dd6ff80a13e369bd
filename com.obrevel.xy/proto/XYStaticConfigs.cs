using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.XYStaticConfigs.
	/// </summary>
	[ProtoContract]
	public class XYStaticConfigs
	{
	}
}
