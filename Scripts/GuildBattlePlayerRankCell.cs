/*
 * Shows one row of the player kill ranking. SetData activates the row and writes rank, nickname,
 * guild name and win count, all tinted by rank; Hide deactivates the row so it can be reused.
 */
using UnityEngine;

	public class GuildBattlePlayerRankCell : MonoBehaviour
	{
		public UILabel ranklbl;
		
		public UILabel namelbl;
		
		public UILabel guildlbl;
		
		public UILabel killlbl;
		
		public GuildBattlePlayerRankCell ()
		{
			
		}
		public void SetData(com.obrevel.xy.modules.guild.dto.PlayerGuildBattleInfoDto dto)
		{
			NGUITools.SetActiveSelf(base.gameObject,true);
			// Ranks 1, 2 and 3 each get their own color. Every other rank, including 0, keeps this
			// default.
			var color = "FFFFFF";
			if(dto.rank ==1){
				color = "FFC939";
			}else if(dto.rank == 2){
				color = "B275F1";
			}else if(dto.rank == 3){
				color = "4CADFF";
			}
			ranklbl.text = AppUtils.createColorText(dto.rank.ToString(),color);
			namelbl. text = AppUtils.createColorText(dto.nickname,color);
			guildlbl.text = AppUtils.createColorText(dto.guildName,color);
			killlbl.text = AppUtils.createColorText(dto.winTimes.ToString(),color);
		}
		public void Hide()
		{
			NGUITools.SetActiveSelf(base.gameObject,false);
		}
	}
