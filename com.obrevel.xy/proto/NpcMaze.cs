using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.NpcMaze.
	/// The base-class fields travel in parentNpcMaze, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcMaze
	{
		[ProtoMember(1)]
		public List<float> toX = new List<float>();
		[ProtoMember(2)]
		public List<float> toY = new List<float>();
		[ProtoMember(3)]
		public List<float> toRadius = new List<float>();
		[ProtoMember(4)]
		public Npc parentNpcMaze;
		[ProtoMember(5)]
		public List<int> toShotId = new List<int>();
	}
}
