/*
 * Shows the tower leaderboard. GetTowerRankingData keeps the caller's TowerDto and asks the server
 * for the top list. On success, each rank gets a cloned row, and the player's own entry, if
 * present, fills the personal rank label. When the player isn't listed, the stored DTO's best
 * floor for its difficulty decides between showing no rank and a rank beyond the list.
 */
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.tower.dto;
using com.obrevel.xy.services;

public class TowerRankingController : MonoBehaviour
{
	private const string rankingItemAddress 	= "Prefabs/Module/TowerPrefab/TowerRankingItem";

	public UILabel m_RankingLbl;
	public GameObject rankingItemTableObj;
	public UILabel noRankDtoLbl;

	private GameObject rankingItemPrefab;
	private TowerDto _towerDto;

	private void Awake() {
		rankingItemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(rankingItemAddress) as GameObject;
	}

	/// <summary>
	/// 获取塔的排名信息
	/// </summary>
	public void GetTowerRankingData(TowerDto towerDto_) {
		_towerDto = towerDto_;
		// _towerDto is set before the request because SetSelfRank reads it when the response
		// arrives.
		ServiceRequestAction.requestServer(TowerService.topRankList(), "getting towerrankingList", GetTowerRankingListSuccess, GetTowerRankingListFail);
	}

	private void GetTowerRankingListSuccess(GeneralResponse e) {
		// A response of any other type is ignored, and the labels stay unchanged.
		TowerRankListDto data = e as TowerRankListDto;
		if (data == null) {
			return;
		}

		if (data.ranks.Count > 0) {
			SetRankingData(data);
			noRankDtoLbl.text = string.Empty;
		} else {
			noRankDtoLbl.text = I18nMessagesManager.gettext("暂时无人入榜");
			m_RankingLbl.text = I18nMessagesManager.gettext("[549686]我的排名：无");
		}
	}

	private void GetTowerRankingListFail(ErrorResponse e) {
		TipManager.AddRedTip(e.message);
		noRankDtoLbl.text = I18nMessagesManager.gettext("暂无数据");
	}

	/// <summary>
	/// 根据Server返回的Dto List设置列表数据
	/// </summary>
	/// <param name="towerRankListDto_">Tower rank list dto.</param>
	private void SetRankingData(TowerRankListDto towerRankListDto_) {
		if (rankingItemTableObj == null) {
			return;
		}

		bool isSelfRank = false;
		for(int i = 0, count = towerRankListDto_.ranks.Count; i < count; i++) {
			GameObject rankingItemObj = NGUITools.AddChild(rankingItemTableObj, rankingItemPrefab);
			rankingItemObj.GetComponent<TowerRankingItem>().SetTowerRankItemData(towerRankListDto_.ranks[i]);
			// The player's own row is found by matching the player id.
			if (PlayerModel.Instance.GetPlayerId() == towerRankListDto_.ranks[i].playerDto.id) {
				SetSelfRank(towerRankListDto_.ranks[i]);
				isSelfRank = true;
			}
		}
		// With no matching row, SetSelfRank(null) falls back to the record stored in _towerDto.
		if (!isSelfRank) {
			SetSelfRank(null);
		}
		rankingItemTableObj.GetComponent<UITable>().repositionNow = true;
	}

	private void SetSelfRank(TowerRankDto towerRankDto_ = null) {
		if (m_RankingLbl == null) {
			return;
		}
		if (towerRankDto_ == null) {
			// With no stored DTO the label is left untouched. A record above 0 in the current
			// difficulty means the player has cleared floors but is outside the list.
			if (_towerDto != null) {
				m_RankingLbl.text = I18nMessagesManager.gettext("[549686]我的排名: 无");
				if(_towerDto.difficultyType == 1) {
					if (_towerDto.historyTop[0] > 0) {
						m_RankingLbl.text = I18nMessagesManager.gettext("[549686]我的排名: 20名以后");
					}
				} else if(_towerDto.difficultyType == 2){
					if (_towerDto.historyTop[1] > 0) {
						m_RankingLbl.text = I18nMessagesManager.gettext("[549686]我的排名: 20名以后");
					}
				}
			}
		} else {
			m_RankingLbl.text = I18nMessagesManager.gettext("[549686]我的排名: [ffffff]") + towerRankDto_.rank;
		}
	}

	/// <summary>
	/// 关闭排名界面 回到塔挑战入口界面
	/// </summary>
	private void OnCloseBtn() {
		ProxyTowerModule.CloseRankingView();
	}
}
