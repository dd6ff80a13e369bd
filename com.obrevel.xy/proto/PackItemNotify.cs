/*
 * Protobuf-net contract that pairs a backpack id and a trace type id with a list of PackItemDto
 * messages and a list of int values.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.player.msg.PackItemNotify.
	/// </summary>
	[ProtoContract]
	public class PackItemNotify
	{
		[ProtoMember(1)]
		public int backpackId;
		[ProtoMember(2)]
		public List<PackItemDto> updateItems = new List<PackItemDto>();
		[ProtoMember(3)]
		public List<int> deleteItems = new List<int>();
		[ProtoMember(4)]
		public int traceTypeId;
	}
}
