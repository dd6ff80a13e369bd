using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PlayerCheckInDto.
	/// The base-class fields travel in parentPlayerCheckInDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerCheckInDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerCheckInDto;
		[ProtoMember(2)]
		public bool todayCheckIn;
		[ProtoMember(3)]
		public List<int> checkInDays = new List<int>();
		[ProtoMember(4)]
		public int accumulateCount;
		[ProtoMember(5)]
		public bool receiveDaily;
		[ProtoMember(6)]
		public bool receiveVip;
		[ProtoMember(7)]
		public List<int> receiveAccumulateDays = new List<int>();
		[ProtoMember(8)]
		public List<int> fallCheckInDays = new List<int>();
		[ProtoMember(9)]
		public bool receiveShare;
	}
}
