using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcVariable.
	/// The base-class fields travel in parentNpcVariable, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcVariable
	{
		[ProtoMember(1)]
		public Npc parentNpcVariable;
		[ProtoMember(2)]
		public List<int> weatherId = new List<int>();
		[ProtoMember(3)]
		public int dayNightType;
		[ProtoMember(4)]
		public int refreshCycle;
		[ProtoMember(5)]
		public int lifeTime;
		[ProtoMember(6)]
		public int variableType;
		[ProtoMember(7)]
		public bool broadcast;
		[ProtoMember(8)]
		public int brushBossId;
		[ProtoMember(9)]
		public int npcVariableType;
	}
}
