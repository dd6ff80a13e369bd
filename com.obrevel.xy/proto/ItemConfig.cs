/*
 * Carries one item config as a protobuf message: an id, a description and two integer lists, each
 * under a fixed tag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.ItemConfig.
	/// </summary>
	[ProtoContract]
	public class ItemConfig
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
		/// <summary>
		/// Repeated field that starts empty, so a new instance never has a null list.
		/// </summary>
		[ProtoMember(3)]
		public List<int> itemId = new List<int>();
		[ProtoMember(4)]
		public List<int> itemCount = new List<int>();
	}
}
