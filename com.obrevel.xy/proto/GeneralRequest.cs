/*
 * Carries a request as a serial, sid and action strings, and a list of typed parameter messages.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of cn.gecko.broadcast.GeneralRequest.
	/// </summary>
	[ProtoContract]
	public class GeneralRequest
	{
		[ProtoMember(1)]
		public int serial;
		[ProtoMember(2)]
		public string sid;
		[ProtoMember(3)]
		public string action;
		/// <summary>
		/// Starts as an empty list, so code that adds parameters needs no null check.
		/// </summary>
		[ProtoMember(4)]
		public List<GameObjectTypedMessage> xparams = new List<GameObjectTypedMessage>();
	}
}
