/*
 * A GeneralResponse for one seat: npc id, position and a list of seated players' info.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class ResourceSeatDto:GeneralResponse
	{
		public List<SeatPlayerInfoDto> playerInfos;
		public int npcId;
		public int pos;
	}
}
