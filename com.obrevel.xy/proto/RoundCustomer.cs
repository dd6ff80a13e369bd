/*
 * Protobuf-net wire shape of one round entry: a round number plus three repeated integer lists,
 * rates, skillIds and targetSelectId, each under its own tag and starting empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.RoundCustomer.
	/// </summary>
	[ProtoContract]
	public class RoundCustomer
	{
		[ProtoMember(1)]
		public int round;
		[ProtoMember(2)]
		public List<int> rates = new List<int>();
		[ProtoMember(3)]
		public List<int> skillIds = new List<int>();
		[ProtoMember(4)]
		public List<int> targetSelectId = new List<int>();
	}
}
