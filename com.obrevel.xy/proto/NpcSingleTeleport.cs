using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcSingleTeleport.
	/// The base-class fields travel in parentNpcSingleTeleport, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcSingleTeleport
	{
		[ProtoMember(1)]
		public Npc parentNpcSingleTeleport;
		[ProtoMember(2)]
		public List<int> toSceneId = new List<int>();
		[ProtoMember(3)]
		public List<float> toX = new List<float>();
		[ProtoMember(4)]
		public List<float> toY = new List<float>();
		[ProtoMember(5)]
		public List<float> toRadius = new List<float>();
		[ProtoMember(6)]
		public List<int> missionId = new List<int>();
		[ProtoMember(7)]
		public List<int> grade = new List<int>();
	}
}
