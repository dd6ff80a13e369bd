using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.tower.dto.TowerLevelUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class TowerLevelUpdateNotify
	{
		[ProtoMember(1)]
		public int newLevel;
	}
}
