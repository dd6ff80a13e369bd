using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcResourceCollect.
	/// The base-class fields travel in parentNpcResourceCollect, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcResourceCollect
	{
		[ProtoMember(1)]
		public NpcVariable parentNpcResourceCollect;
		[ProtoMember(2)]
		public int resourceId;
	}
}
