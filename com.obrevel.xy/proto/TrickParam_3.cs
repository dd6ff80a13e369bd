/*
 * Two repeated fields, strings under tag 1 and ints under tag 2; both lists start empty, not null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.trick.TrickParam_3.
	/// </summary>
	[ProtoContract]
	public class TrickParam_3
	{
		[ProtoMember(1)]
		public List<string> effect = new List<string>();
		[ProtoMember(2)]
		public List<int> propertyId = new List<int>();
	}
}
