using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.tower.dto.TowerPveGameVideo.
	/// The base-class fields travel in parentTowerPveGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class TowerPveGameVideo
	{
		[ProtoMember(1)]
		public PveGameVideo parentTowerPveGameVideo;
	}
}
