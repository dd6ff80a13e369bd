/*
 * A GeneralResponse with a player's id, nickname, win count, relive cd, rank and guild. Here
 * guildId is a long, unlike the string guild ids elsewhere.
 */
using System;

using com.obrevel.xy.modules;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.scene.model;

namespace com.obrevel.xy.modules.guild.dto
{
	public class PlayerGuildBattleInfoDto:GeneralResponse
	{
		public String playerId;
		
		public String nickname;
		
		public int winTimes;
		
		public int reliveCd;
		
		public long guildId;
		
		public int rank;
		
		public String guildName;
		
	}
}
