using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.trick.TrickParam_5.
	/// The base-class fields travel in parentTrickParam_5, not in this message.
	/// </summary>
	[ProtoContract]
	public class TrickParam_5
	{
		[ProtoMember(1)]
		public TrickParam parentTrickParam_5;
		[ProtoMember(2)]
		public List<int> triggerTrickType = new List<int>();
	}
}
