using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.dto.DropRewards.
	/// The base-class fields travel in parentDropRewards, not in this message.
	/// </summary>
	[ProtoContract]
	public class DropRewards
	{
		[ProtoMember(1)]
		public GeneralResponse parentDropRewards;
		[ProtoMember(2)]
		public List<ItemDto> descreaseArray = new List<ItemDto>();
	}
}
