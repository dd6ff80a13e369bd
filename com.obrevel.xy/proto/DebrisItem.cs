/*
 * Protobuf-net contract for a debris entry: id and openGrade ints plus debrisId and debrisRate int
 * lists that start empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.debris.data.DebrisItem.
	/// </summary>
	[ProtoContract]
	public class DebrisItem
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int openGrade;
		[ProtoMember(3)]
		public List<int> debrisId = new List<int>();
		[ProtoMember(4)]
		public List<int> debrisRate = new List<int>();
	}
}
