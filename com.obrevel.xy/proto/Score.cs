using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cross.data.Score.
	/// </summary>
	[ProtoContract]
	public class Score
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public List<int> itemConfigId = new List<int>();
	}
}
