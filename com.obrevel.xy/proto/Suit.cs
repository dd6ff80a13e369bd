/*
 * Protobuf message for a player suit, holding its id, its name and four int lists, each set to an
 * empty list so a newly built message never holds a null list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Suit.
	/// </summary>
	[ProtoContract]
	public class Suit
	{
		[ProtoMember(1)]
		public List<int> equipmentId = new List<int>();
		[ProtoMember(2)]
		public int id;
		[ProtoMember(3)]
		public string name;
		[ProtoMember(4)]
		public List<int> needCount = new List<int>();
		[ProtoMember(5)]
		public List<int> propertyId = new List<int>();
		[ProtoMember(6)]
		public List<int> propertyEffect = new List<int>();
	}
}
