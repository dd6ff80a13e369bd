using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcGate.
	/// The base-class fields travel in parentNpcGate, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcGate
	{
		[ProtoMember(1)]
		public NpcVariable parentNpcGate;
		[ProtoMember(2)]
		public int groupId;
		[ProtoMember(3)]
		public int toX;
		[ProtoMember(4)]
		public int toY;
	}
}
