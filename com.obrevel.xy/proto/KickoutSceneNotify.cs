using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.KickoutSceneNotify.
	/// </summary>
	[ProtoContract]
	public class KickoutSceneNotify
	{
		[ProtoMember(1)]
		public ShortSceneDto scene;
		[ProtoMember(2)]
		public ShortXYPlayerDto player;
	}
}
