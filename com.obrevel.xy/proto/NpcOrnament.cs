using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcOrnament.
	/// The base-class fields travel in parentNpcOrnament, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcOrnament
	{
		[ProtoMember(1)]
		public Npc parentNpcOrnament;
	}
}
