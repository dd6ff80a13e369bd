using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcRandom.
	/// The base-class fields travel in parentNpcRandom, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcRandom
	{
		[ProtoMember(1)]
		public Npc parentNpcRandom;
	}
}
