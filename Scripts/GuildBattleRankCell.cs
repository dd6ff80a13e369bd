/*
 * Shows one row of the guild ranking. SetData activates the row and writes the given rank, guild
 * name, total resources and total money with a "+" in front, all tinted by rank; Hide deactivates
 * it.
 */
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;

	public class GuildBattleRankCell : MonoBehaviour
	{
		public UILabel ranklbl;
		
		public UILabel namelbl;
		
		public UILabel raslbl;
		
		public UILabel moneylbl;
		
		public GuildBattleRankCell ()
		{
			
		}
		/// <summary>
		/// The rank comes from the caller, not the DTO. Ranks 1–3 get their own colors, and all
		/// others keep the default.
		/// </summary>
		public void SetData(GuildBattleInfoDto dto ,int rank)
		{
			NGUITools.SetActiveSelf(base.gameObject,true);
			var color = "FFFFFF";
			if(rank == 1){
				color = "FFC939";
			}else if(rank == 2){
				color = "B275F1";
			}else if(rank == 3){
				color = "4CADFF";
			}
			ranklbl.text = AppUtils.createColorText(rank.ToString(),color);
			namelbl. text = AppUtils.createColorText(dto.guildName,color);
			raslbl.text = AppUtils.createColorText(dto.totalRes.ToString(),color);
			moneylbl.text = AppUtils.createColorText("+"+dto.totalMoney,color);
		}
		public void Hide()
		{
			NGUITools.SetActiveSelf(base.gameObject,false);
		}
	}
