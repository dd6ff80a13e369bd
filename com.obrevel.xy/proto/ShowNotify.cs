/*
 * Announces something shown by a player: item id and name, a showType, and the player's id and
 * nickname.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.ShowNotify.
	/// </summary>
	[ProtoContract]
	public class ShowNotify
	{
		[ProtoMember(1)]
		public string id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int showType;
		[ProtoMember(4)]
		public string playerId;
		[ProtoMember(5)]
		public string nickname;
	}
}
