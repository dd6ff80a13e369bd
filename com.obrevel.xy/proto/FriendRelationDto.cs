using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.friend.dto.FriendRelationDto.
	/// The base-class fields travel in parentFriendRelationDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class FriendRelationDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentFriendRelationDto;
		[ProtoMember(2)]
		public ShortXYPlayerDto player;
		[ProtoMember(3)]
		public long createTime;
		[ProtoMember(4)]
		public ShortLineupDto shortLineupDto;
	}
}
