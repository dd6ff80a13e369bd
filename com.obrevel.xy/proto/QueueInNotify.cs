/*
 * Tells of a player entering a queue at an npc and position; playerInfo stays null if absent.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.dto.QueueInNotify.
	/// </summary>
	[ProtoContract]
	public class QueueInNotify
	{
		[ProtoMember(1)]
		public int npcId;
		[ProtoMember(2)]
		public SeatPlayerInfoDto playerInfo;
		[ProtoMember(3)]
		public int pos;
	}
}
