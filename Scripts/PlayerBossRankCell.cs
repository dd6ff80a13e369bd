/*
 * Shows one row of the boss damage ranking. SetData activates the row and tints it by rank: gold,
 * purple or blue for ranks 1 to 3, white otherwise. Damage is shown as a percentage of boss max
 * HP. Hide deactivates the row so the controller can reuse it later.
 */
using UnityEngine;
using com.obrevel.xy.modules.activitys.boss.dto;

public class PlayerBossRankCell : MonoBehaviour 
{
	public UILabel RankLabel;
	public UILabel NameLabel;
	public UILabel CountLabel;
	public UILabel DamageLabel;
	public void SetData(PlayerBossActivityInfoDto dto,BossInfoDto bossDto)
	{
		NGUITools.SetActiveSelf(gameObject,true);
		string color="FFFFFF";
		if(dto.rank == 1)
		{
			color = "FFC939";
		} 
		else if(dto.rank == 2)
		{
			color = "B275F1"; 
		} 
		else if(dto.rank == 3)
		{ 
			color = "4CADFF"; 
		}
		
		RankLabel.text = AppUtils.createColorText(dto.rank.ToString(),color);
        string nicName = AppUtils.PlayerNameProcessor(dto.nickname);
        NameLabel.text = AppUtils.createColorText(nicName.ToString(),color);
		CountLabel.text = AppUtils.createColorText(dto.attackTimes.ToString(),color);
		// Two decimals: 1234 of 10000 HP gives 12.34%.
		DamageLabel.text = AppUtils.createColorText(string.Format("{0:N2}%",(dto.totalDamage * 100f / bossDto.bossMaxHp)),color);
	}
	
	public void Hide()
	{
		NGUITools.SetActiveSelf(gameObject,false);
	}
}
