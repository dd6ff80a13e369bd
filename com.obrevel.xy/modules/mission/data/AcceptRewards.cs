/*
 * Holds a list of ItemDto rewards; Mission references one through acceptRewards.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.player.dto;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptRewards
	{
		public List<ItemDto> rewardArray;
		
		
	}
}
