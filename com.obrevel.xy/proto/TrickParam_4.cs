using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.trick.TrickParam_4.
	/// </summary>
	[ProtoContract]
	public class TrickParam_4
	{
		[ProtoMember(1)]
		public List<int> skillAiType = new List<int>();
	}
}
