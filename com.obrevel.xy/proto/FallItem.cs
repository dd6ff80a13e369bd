/*
 * Describes one fall item row with an id, a description and four repeated fields, three of
 * integers and one of booleans, each starting as an empty list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.FallItem.
	/// </summary>
	[ProtoContract]
	public class FallItem
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
		[ProtoMember(3)]
		public List<int> itemId = new List<int>();
		[ProtoMember(4)]
		public List<int> itemCount = new List<int>();
		[ProtoMember(5)]
		public List<int> itemRate = new List<int>();
		[ProtoMember(6)]
		public List<bool> showable = new List<bool>();
	}
}
