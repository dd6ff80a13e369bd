using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cornucopia.dto.PlayerCornucopiaBodyDto.
	/// The base-class fields travel in parentPlayerCornucopiaBodyDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerCornucopiaBodyDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerCornucopiaBodyDto;
		[ProtoMember(2)]
		public int id;
		[ProtoMember(3)]
		public int activityDay;
		[ProtoMember(4)]
		public List<int> finishs = new List<int>();
		[ProtoMember(5)]
		public List<int> rewards = new List<int>();
	}
}
