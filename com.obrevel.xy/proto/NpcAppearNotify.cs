using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.NpcAppearNotify.
	/// </summary>
	[ProtoContract]
	public class NpcAppearNotify
	{
		[ProtoMember(1)]
		public int sceneId;
		[ProtoMember(2)]
		public GameObjectTypedMessage npcState;
	}
}
