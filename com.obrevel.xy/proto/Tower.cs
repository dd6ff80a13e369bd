/*
 * Declares the wire form of a tower record: an id, an open flag and two int lists that start
 * empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.tower.data.Tower.
	/// </summary>
	[ProtoContract]
	public class Tower
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public bool open;
		[ProtoMember(3)]
		public List<int> npcMonsterId = new List<int>();
		[ProtoMember(4)]
		public List<int> fallGroupId = new List<int>();
	}
}
