using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.SubmitRewards.
	/// The base-class fields travel in parentSubmitRewards, not in this message.
	/// </summary>
	[ProtoContract]
	public class SubmitRewards
	{
		[ProtoMember(1)]
		public GeneralResponse parentSubmitRewards;
		[ProtoMember(2)]
		public List<ItemDto> rewardArray = new List<ItemDto>();
		[ProtoMember(3)]
		public int petId;
		[ProtoMember(4)]
		public List<ItemDto> maleRewardArray = new List<ItemDto>();
	}
}
