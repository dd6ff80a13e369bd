/*
 * Wire form of one maze row: id, difficulty, duration, type, layer range, monster count range, a
 * boss group id and a list of monster group ids.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.maze.data.MazeData.
	/// </summary>
	[ProtoContract]
	public class MazeData
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int difficulty;
		[ProtoMember(3)]
		public int duration;
		[ProtoMember(4)]
		public int mazeType;
		/// <summary>
		/// minLayer and maxLayer, like the monster counts, are stored as given; this message does
		/// not require min to be at most max.
		/// </summary>
		[ProtoMember(5)]
		public int minLayer;
		[ProtoMember(6)]
		public int maxLayer;
		[ProtoMember(7)]
		public int minMonsterCount;
		[ProtoMember(8)]
		public int maxMonsterCount;
		[ProtoMember(9)]
		public int bossGroupId;
		[ProtoMember(10)]
		public List<int> monsterGroupIds = new List<int>();
	}
}
