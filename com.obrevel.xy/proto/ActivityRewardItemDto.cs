using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.dto.ActivityRewardItemDto.
	/// The base-class fields travel in parentActivityRewardItemDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class ActivityRewardItemDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentActivityRewardItemDto;
		[ProtoMember(2)]
		public int rank;
		[ProtoMember(3)]
		public List<int> itemId = new List<int>();
		[ProtoMember(4)]
		public List<int> itemCount = new List<int>();
		[ProtoMember(5)]
		public int receiveState;
	}
}
