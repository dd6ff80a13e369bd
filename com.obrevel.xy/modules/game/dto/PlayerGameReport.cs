/*
 * Bundles one player's short dto with item and pet lists, three boolean flags and a challenge
 * rank. Pet ids appear twice, as integers in petIds and as strings in playerPetIds.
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
	public class PlayerGameReport
	{
 		public ShortXYPlayerDto playerDto;
		public List<ItemDto> items;
		public List<int> petIds;
		public bool backupFull;
		public bool petcageFull;
		public bool playerUpgrade;
		public List<String> playerPetIds;
		public int challengeRank;
		
	}
}
