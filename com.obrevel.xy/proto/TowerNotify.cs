using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.tower.dto.TowerNotify.
	/// </summary>
	[ProtoContract]
	public class TowerNotify
	{
		[ProtoMember(1)]
		public int remainCount;
	}
}
