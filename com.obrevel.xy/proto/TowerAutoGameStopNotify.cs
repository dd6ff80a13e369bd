using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.tower.dto.TowerAutoGameStopNotify.
	/// </summary>
	[ProtoContract]
	public class TowerAutoGameStopNotify
	{
		[ProtoMember(1)]
		public int currLevel;
	}
}
