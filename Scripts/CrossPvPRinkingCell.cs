/*
 * Fills one row of the cross-server PvP score ranking from a rank entry. The text of ranks 1 to 3
 * is tinted, and the reward shown is the count of the first item in the Score config looked up by
 * the player's score.
 */
using UnityEngine;
using com.obrevel.xy.modules.cross.dto;
using com.obrevel.xy.modules.cross.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;

/// <summary>
/// 跨服Pvp排名
/// </summary>
public class CrossPvPRinkingCell : MonoBehaviour
{
	public UILabel rinkingLbl;
	public UILabel nameLbl;
	public UILabel stairLbl;
	public UILabel scoreLbl;
	public UILabel rewardLbl;
	
	private CrossPlayerScoreRankDto _dto;
	
	public void SetData(CrossPlayerScoreRankDto dto)
	{
		NGUITools.SetActive (gameObject,true);
		_dto = dto;
		rinkingLbl.text = getColorText (_dto.rank.ToString ());
		nameLbl.text = getColorText(_dto.playerDto.nickname);
		if(_dto.stair!=null)
			stairLbl.text = getColorText(_dto.stair.name);
		else
		{
			stairLbl.text = getColorText(I18nMessagesManager.gettext("无云阶"));
		}
		scoreLbl.text = getColorText(_dto.score.ToString());

		// A missing config, an empty list or a missing item leaves the reward at 0.
		Score _score = DataCache.getDtoByCls<Score>(_dto.score);
		if (_score != null && _score.itemConfigId !=null && _score.itemConfigId.Count>0)
		{
			ItemConfig _item = DataCache.getDtoByCls<ItemConfig>(_score.itemConfigId[0]);
			if (_item != null && _item.itemCount !=null && _item.itemCount.Count >0)
			{
				rewardLbl.text = _item.itemCount[0].ToString();
			}
			else{
				rewardLbl.text = "0";
			}
		}
		else{
			rewardLbl.text = "0";
		}
	}
	
	/// <summary>
	/// Reads _dto, so SetData assigns it before the first call. Rank 2, for example, gets B275F1,
	/// and ranks past 3 stay uncoloured.
	/// </summary>
	string getColorText(string txt)
	{
		if (_dto.rank == 1)
		{
			return AppUtils.createColorText(txt, "FFC939");
		}
		else if(_dto.rank == 2)
		{
			return AppUtils.createColorText(txt, "B275F1");
		}
		else if(_dto.rank == 3)
		{
			return AppUtils.createColorText(txt, "4CADFF");
		}
		else
			return txt;
	}
	
	public void Hide()
	{
		NGUITools.SetActive (gameObject,false);
	}
}
