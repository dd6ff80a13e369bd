/*
 * Protocol-buffer message of ten fields with tags 1 to 10: three ints, three strings, two int
 * lists that start empty, and two flags.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.Plot.
	/// </summary>
	[ProtoContract]
	public class Plot
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		/// <summary>
		/// Decoding appends to these lists, so a message with no entries yields empty lists rather
		/// than null.
		/// </summary>
		[ProtoMember(4)]
		public List<int> param = new List<int>();
		[ProtoMember(5)]
		public List<int> type = new List<int>();
		[ProtoMember(6)]
		public bool ignoreable;
		[ProtoMember(7)]
		public int triggerType;
		[ProtoMember(8)]
		public int triggerParam;
		[ProtoMember(9)]
		public bool play;
		[ProtoMember(10)]
		public string plotScene;
	}
}
