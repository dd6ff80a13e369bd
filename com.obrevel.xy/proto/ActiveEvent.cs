/*
 * Wire form of one static activity event row; its field numbers 1 to 9 are fixed by ProtoMember.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.active.data.ActiveEvent.
	/// </summary>
	[ProtoContract]
	public class ActiveEvent
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int orderNo;
		[ProtoMember(3)]
		public string name;
		[ProtoMember(4)]
		public int minGrade;
		[ProtoMember(5)]
		public int count;
		[ProtoMember(6)]
		public int point;
		/// <summary>
		/// param starts as an empty list, so a decoded message without param entries keeps it
		/// empty.
		/// </summary>
		[ProtoMember(7)]
		public List<int> param = new List<int>();
		[ProtoMember(8)]
		public int logicId;
		[ProtoMember(9)]
		public int maxGrade;
	}
}
