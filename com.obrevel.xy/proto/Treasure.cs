/*
 * Protobuf contract for a treasure: its id, grade type, scene, position (x, y), radius, and two
 * integer lists under tags 7 and 8.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.treasure.data.Treasure.
	/// </summary>
	[ProtoContract]
	public class Treasure
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int gradeType;
		[ProtoMember(3)]
		public int sceneId;
		[ProtoMember(4)]
		public int x;
		[ProtoMember(5)]
		public int y;
		[ProtoMember(6)]
		public int radius;
		/// <summary>
		/// Both lists start empty rather than null.
		/// </summary>
		[ProtoMember(7)]
		public List<int> eventRate = new List<int>();
		[ProtoMember(8)]
		public List<int> eventId = new List<int>();
	}
}
