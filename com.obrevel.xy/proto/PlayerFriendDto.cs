using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.friend.dto.PlayerFriendDto.
	/// The base-class fields travel in parentPlayerFriendDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerFriendDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerFriendDto;
		[ProtoMember(2)]
		public List<FriendRelationDto> friendRelations = new List<FriendRelationDto>();
	}
}
