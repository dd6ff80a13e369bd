/*
 * Protobuf message for a maze type: a numeric id, a name, a string list, a list of map ids and a
 * boss map id, at field numbers 1 to 5.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.maze.data.MazeTypeData.
	/// </summary>
	[ProtoContract]
	public class MazeTypeData
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		/// <summary>
		/// Starts empty, so a new message already has a list that fillInto can append to.
		/// </summary>
		[ProtoMember(3)]
		public List<string> prefix = new List<string>();
		[ProtoMember(4)]
		public List<int> mapIds = new List<int>();
		[ProtoMember(5)]
		public int bossMapId;
	}
}
