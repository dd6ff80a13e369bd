using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.WorldMapShowTransmitNotify.
	/// </summary>
	[ProtoContract]
	public class WorldMapShowTransmitNotify
	{
		[ProtoMember(1)]
		public bool showTransmit;
	}
}
