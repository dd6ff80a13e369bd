using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.NpcDisappearNotify.
	/// </summary>
	[ProtoContract]
	public class NpcDisappearNotify
	{
		[ProtoMember(1)]
		public int sceneId;
		[ProtoMember(2)]
		public int npcId;
	}
}
