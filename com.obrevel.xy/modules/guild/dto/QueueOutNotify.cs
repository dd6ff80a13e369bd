/*
 * Same fields as QueueInNotify, npcId, playerInfo and pos, without the npc lookup.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.dto
{
	public class QueueOutNotify
	{
		public int npcId;
		public SeatPlayerInfoDto playerInfo;
		public int pos;
	}
}
