using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcGeneral.
	/// The base-class fields travel in parentNpcGeneral, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcGeneral
	{
		[ProtoMember(1)]
		public Npc parentNpcGeneral;
		[ProtoMember(2)]
		public List<int> npcFunctionId = new List<int>();
	}
}
