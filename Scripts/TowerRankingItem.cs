/*
 * Fills one row of the tower ranking list. The rank picks an NGUI color tag, and the five labels
 * get the rank, nickname, grade, combat power and top value, each wrapped in that color.
 */
using UnityEngine;

public class TowerRankingItem : MonoBehaviour
{
	public UILabel rankingNum;
	
	public UILabel playerNameLbl;
	
	public UILabel playerGradeLbl;
	
	public UILabel fightingLbl;
	
	public UILabel passCountLbl;

	private com.obrevel.xy.modules.tower.dto.TowerRankDto m_TowerRankDto;
	public TowerRankingItem ()
	{
	}
	
	public void SetTowerRankItemData (com.obrevel.xy.modules.tower.dto.TowerRankDto towerRankDto_)
	{
		// A null entry leaves the labels as they were.
		if (towerRankDto_ == null) {
			return;		
		}
		
		m_TowerRankDto = towerRankDto_;
		
		// Ranks 1 to 3 each get their own color; any other rank, including 0 or a negative one,
		// gets white.
		if (towerRankDto_.rank == 1) {
			// 金色
			SetItemLblColor ("[ffc939]");
		} else if (towerRankDto_.rank == 2) {
			// 紫色
			SetItemLblColor ("[bc7bff]");
		} else if (towerRankDto_.rank == 3) {
			// 蓝色						
			SetItemLblColor ("[4cadff]");
		} else {
			// 白色					
			SetItemLblColor ("[ffffff]");
		}
	}
	
	private void SetItemLblColor (string colorStr)
	{
		// "[-]" closes the color tag that NGUI label markup opens. The stored dto must already be
		// set, which SetTowerRankItemData does first.
		rankingNum.text = colorStr + m_TowerRankDto.rank + "[-]";
		playerNameLbl.text = colorStr + m_TowerRankDto.playerDto.nickname + "[-]";
		
		playerGradeLbl.text = colorStr + m_TowerRankDto.playerDto.grade + "[-]";
		
		fightingLbl.text = colorStr + m_TowerRankDto.combatPower + "[-]";
	
		passCountLbl.text = colorStr + m_TowerRankDto.top + "[-]";
	}
}
