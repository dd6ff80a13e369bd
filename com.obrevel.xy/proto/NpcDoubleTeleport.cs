using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcDoubleTeleport.
	/// The base-class fields travel in parentNpcDoubleTeleport, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcDoubleTeleport
	{
		[ProtoMember(1)]
		public Npc parentNpcDoubleTeleport;
		[ProtoMember(2)]
		public int toSceneId;
		[ProtoMember(3)]
		public float toX;
		[ProtoMember(4)]
		public float toY;
		[ProtoMember(5)]
		public float toRadius;
		[ProtoMember(6)]
		public int missionId;
		[ProtoMember(7)]
		public int grade;
	}
}
