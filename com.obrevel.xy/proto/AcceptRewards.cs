using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.AcceptRewards.
	/// </summary>
	[ProtoContract]
	public class AcceptRewards
	{
		[ProtoMember(1)]
		public List<ItemDto> rewardArray = new List<ItemDto>();
	}
}
