using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.EnterSceneNotify.
	/// </summary>
	[ProtoContract]
	public class EnterSceneNotify
	{
		[ProtoMember(1)]
		public ShortSceneDto scene;
		[ProtoMember(2)]
		public SimpleXYPlayerDto player;
	}
}
