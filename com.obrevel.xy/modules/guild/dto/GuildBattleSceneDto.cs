/*
 * A SceneDto extended with a battle state, remainTime and the player's PlayerGuildBattleInfoDto.
 */
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.scene.dto;

namespace com.obrevel.xy.modules.guild.dto
{
	public class GuildBattleSceneDto:SceneDto
	{
		
		public const int GuildBattleStateEnum_FORECAST = 0;
		
	
		public const int GuildBattleStateEnum_READY= 1;
		
		
		public const int GuildBattleStateEnum_IN_PROGRESS = 2;
	
		public const int GuildBattleStateEnum_END= 3;
		
		/// <summary>
		/// Holds one of the four state constants above, from 0 for forecast through 3 for end.
		/// </summary>
		public int state;
	
		
		public int remainTime;
	
		public PlayerGuildBattleInfoDto playerInfo;
	}
}
