/*
 * Wire form of one maze monster group: an id and its monster ids, with the list starting empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.maze.data.MazeMonsterGroupData.
	/// </summary>
	[ProtoContract]
	public class MazeMonsterGroupData
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public List<int> monsterIds = new List<int>();
	}
}
