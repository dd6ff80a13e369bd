/*
 * Groups compact soldier rounds under a playerId: one round in first and any number of others in
 * benchs. Each round is a list of id-only soldiers.
 */
using System;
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
	public class ShortContingentDto
	{
		public String playerId;
		public ShortRoundSoldierDto first;  
		public List<ShortRoundSoldierDto> benchs; 
	
	}
}
