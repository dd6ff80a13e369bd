using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.LeaveSceneNotify.
	/// </summary>
	[ProtoContract]
	public class LeaveSceneNotify
	{
		[ProtoMember(1)]
		public ShortSceneDto scene;
		[ProtoMember(2)]
		public ShortXYPlayerDto player;
	}
}
