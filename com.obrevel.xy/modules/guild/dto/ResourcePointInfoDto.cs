/*
 * A GeneralResponse with an npc id, its list of ResourceSeatDto seats and the remaining resource.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.guild.dto
{
	public class ResourcePointInfoDto:GeneralResponse
	{
		public int npcId;
		public List<ResourceSeatDto> seats;
		public int remainResource;
	}
}
