/*
 * Declares the wire form of one tollgate event: three condition ints, an event id, an int
 * parameter list that starts empty, and a string parameter.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.TollgateEvent.
	/// </summary>
	[ProtoContract]
	public class TollgateEvent
	{
		[ProtoMember(1)]
		public int condId;
		[ProtoMember(2)]
		public int condRound;
		[ProtoMember(3)]
		public int condMonsterId;
		[ProtoMember(4)]
		public int evtId;
		[ProtoMember(5)]
		public List<int> evtParams = new List<int>();
		[ProtoMember(6)]
		public string strParam;
	}
}
