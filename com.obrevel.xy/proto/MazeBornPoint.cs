/*
 * Wire form of one maze spawn point: id, type, map id, integer x, y and radius, and a shot id.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.maze.data.MazeBornPoint.
	/// </summary>
	[ProtoContract]
	public class MazeBornPoint
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int type;
		[ProtoMember(3)]
		public int mapId;
		[ProtoMember(4)]
		public int x;
		[ProtoMember(5)]
		public int y;
		[ProtoMember(6)]
		public int radius;
		[ProtoMember(7)]
		public int shotId;
	}
}
