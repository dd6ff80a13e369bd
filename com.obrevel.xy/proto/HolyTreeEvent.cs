/*
 * Wire form of one holy-tree event row: id, event type, rate, channel, a notice text and item id
 * and item count lists.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.data.HolyTreeEvent.
	/// </summary>
	[ProtoContract]
	public class HolyTreeEvent
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int eventType;
		[ProtoMember(3)]
		public int rate;
		[ProtoMember(4)]
		public int channel;
		[ProtoMember(5)]
		public string notice;
		/// <summary>
		/// itemId and itemCount are separate lists; the message itself does not require them to
		/// have equal length.
		/// </summary>
		[ProtoMember(6)]
		public List<int> itemId = new List<int>();
		[ProtoMember(7)]
		public List<int> itemCount = new List<int>();
	}
}
