/*
 * Protocol-buffer message of four ints, five int lists and two double lists. Every list starts
 * empty, so a list that was never written reads back empty rather than null. Each double element
 * takes a fixed eight bytes on the wire.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.PropertyRefresh.
	/// </summary>
	[ProtoContract]
	public class PropertyRefresh
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int gradeLowerLimit;
		[ProtoMember(3)]
		public int gradeUpperLimit;
		[ProtoMember(4)]
		public List<int> minEffect = new List<int>();
		[ProtoMember(5)]
		public List<int> maxEffect = new List<int>();
		[ProtoMember(6)]
		public List<int> propertyId = new List<int>();
		[ProtoMember(7)]
		public List<int> identityMaxEffect = new List<int>();
		[ProtoMember(8)]
		public int seat;
		[ProtoMember(9)]
		public List<double> factor1 = new List<double>();
		[ProtoMember(10)]
		public List<double> factor2 = new List<double>();
		[ProtoMember(11)]
		public List<int> formula = new List<int>();
	}
}
