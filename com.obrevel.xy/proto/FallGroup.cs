/*
 * Describes one fall group: an id, text, a refresh flag and fee, and three integer lists, each
 * created empty so callers can add to them without a null check.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.FallGroup.
	/// </summary>
	[ProtoContract]
	public class FallGroup
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
		[ProtoMember(3)]
		public List<int> fallItemId = new List<int>();
		[ProtoMember(4)]
		public List<int> fallItemRate = new List<int>();
		[ProtoMember(5)]
		public bool refreshable;
		[ProtoMember(6)]
		public int refreshFee;
		[ProtoMember(7)]
		public List<int> drawPrices = new List<int>();
	}
}
