/*
 * Holds one list of full SoldierDto entries; ShortRoundSoldierDto mirrors it with ShortSoldierDto
 * entries that keep only a string id.
 */
using System.Collections.Generic;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.goods.dto;
using com.obrevel.xy.modules.player.dto;




namespace com.obrevel.xy.modules.game.dto
{
	public class RoundSoldierDto
	{
		
	 	public List<SoldierDto> soldiers;  
	
	}
}
