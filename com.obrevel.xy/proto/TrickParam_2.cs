using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.trick.TrickParam_2.
	/// </summary>
	[ProtoContract]
	public class TrickParam_2
	{
		[ProtoMember(1)]
		public List<int> buffId = new List<int>();
	}
}
