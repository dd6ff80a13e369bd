using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcPlot.
	/// The base-class fields travel in parentNpcPlot, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcPlot
	{
		[ProtoMember(1)]
		public Npc parentNpcPlot;
	}
}
