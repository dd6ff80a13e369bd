using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.friend.dto.FriendRemoveNotify.
	/// </summary>
	[ProtoContract]
	public class FriendRemoveNotify
	{
		[ProtoMember(1)]
		public string friendId;
	}
}
