/*
 * Fills the mop-up result panel from a TowerAutoGameDto. SetMopUpFinishData turns off the mop-up
 * guide, then runs its steps in a fixed order. SetRewardLbl splits reward items into player
 * experience, currency and pet experience values and collects XYItem rewards into
 * _tempItemDtoList, which SetRewardGoods then sorts and displays, so the label step must come
 * first. Reward pets get cells ahead of the goods in the same table, and both buttons close the
 * panel.
 */
using System.Collections.Generic;
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.tower.dto;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data;

public class TowerMopUpFinishController : MonoBehaviour
{
	private const string itemPrefabAddress 	= "Prefabs/Module/BattleReport/TrophyItemCellPrefab";

	public UILabel rewardLbl;
	public UITable rewardGoodTable;
	public UILabel towerIdLbl;

	private TowerAutoGameDto _towerAutoGameDto;
	private List<ItemDto> _tempItemDtoList;
	private GameObject itemPrefab;

	private void Awake() {
		// One template is reused for every pet and item cell.
		itemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab(itemPrefabAddress) as GameObject;
	}

	public void SetMopUpFinishData(TowerAutoGameDto towerAutoGameDto_) {
		GuideManager.Instance.ActiveGuideOpenMopUpView (false);
		// A null DTO leaves the panel unfilled, but the guide has already been switched off.
		if (towerAutoGameDto_ == null) {
			return;
		}
		_towerAutoGameDto = towerAutoGameDto_;
		SetRewardLbl();
		SetRewardPet();
		SetRewardGoods();
		SetTowerIdLbl ();
	}

	private void SetRewardPet() {
		if (_towerAutoGameDto.rewardPets.Count == 0) {
			return;
		}
		foreach(int item in _towerAutoGameDto.rewardPets) {
			GameObject trophyItemCellObj = NGUITools.AddChild(rewardGoodTable.gameObject, itemPrefab);
			trophyItemCellObj.GetComponent<TrophyItemCell>().setPetData(item.ToString());
		}
	}

	private void SetRewardGoods() {
		// The list is null when SetRewardLbl found no XYItem rewards or returned early because
		// rewardLbl is missing.
		if (_tempItemDtoList == null) {
			return;
		}
		_tempItemDtoList.Sort(SortRewardItemDto);
		foreach(ItemDto item in _tempItemDtoList) {
			GameObject trophyItemCellObj = NGUITools.AddChild(rewardGoodTable.gameObject, itemPrefab);
			trophyItemCellObj.GetComponent<TrophyItemCell>().setItemData(item);
		}
		rewardGoodTable.repositionNow = true;
	}

	private void SetTowerIdLbl() {
		if (towerIdLbl == null) {
			return;
		}
		towerIdLbl.text = I18nMessagesManager.gettext("本次扫到[2aff00]") + _towerAutoGameDto.towerId.ToString() + I18nMessagesManager.gettext("[-]层:");
	}

	/// <summary>
	/// 物品dto排序算法
	/// </summary>
	/// <returns>The reward item dto.</returns>
	/// <param name="itemDto_1">Item dto_1.</param>
	/// <param name="itemDto_2">Item dto_2.</param>
	private int SortRewardItemDto(ItemDto itemDto_1, ItemDto itemDto_2) {
		// Orders by quality, ascending; a pair in which either item isn't an XYItem compares as
		// equal.
		if ((itemDto_1.item is XYItem) && (itemDto_2.item is XYItem)) {
			return ((itemDto_1.item as XYItem).quality.CompareTo((itemDto_2.item as XYItem).quality));
		}
		return 0;
	}

	/// <summary>
	/// 设置奖励Lbl
	/// </summary>
	private void SetRewardLbl() {
		if (rewardLbl == null) {
			return;
		}
		string playerExpStr = string.Empty; //人物经验
		int petExp = 0;//宠物经验
		int towerInt = 0;//铜贝

		// itemIds 2, 4 and 5 fill towerInt, playerExpStr and petExp, and a repeated id overwrites
		// the earlier value. Any other XYItem reward goes to the goods list.
		for (int i = 0; i < _towerAutoGameDto.rewardItems.Count; i++) {
			if (_towerAutoGameDto.rewardItems[i].itemId == 2) {
				towerInt = _towerAutoGameDto.rewardItems[i].itemCount;
			} else if (_towerAutoGameDto.rewardItems[i].itemId == 4) {
				playerExpStr = _towerAutoGameDto.rewardItems[i].itemCount.ToString();
			} else if (_towerAutoGameDto.rewardItems[i].itemId == 5) {
				petExp = _towerAutoGameDto.rewardItems[i].itemCount;
			} else if (_towerAutoGameDto.rewardItems[i].item is XYItem) {
				if (_tempItemDtoList == null) {
					_tempItemDtoList = new List<ItemDto>();
				}
				_tempItemDtoList.Add(_towerAutoGameDto.rewardItems[i]);
			}
		}

		//看是否到等级上限
		if(PlayerModel.Instance.GetPlayer().grade >= AppUtils.getBaseFactor(1243,45)){
			playerExpStr = I18nMessagesManager.gettext("等级已达上限");
		}

		//关于替补上阵的宠物经验有奖励也有惩罚
		string champPetString = string.Empty;
		if(PlayerModel.Instance.getLineupDto() != null ){
			LineupDto lineupDto = PlayerModel.Instance.getLineupDto();
			if (lineupDto != null) {
				//替补
				foreach(LineupPetDto lineupPetDto in lineupDto.first){
					if(lineupPetDto.petDto.grade >= AppUtils.getBaseFactor(1245,45)){
						champPetString += lineupPetDto.petDto.name + I18nMessagesManager.gettext(":[2aff00] + 经验已经达到上限[-]\n");
					}else{
						champPetString += lineupPetDto.petDto.name + ":[2aff00]" + " + " + petExp + "[-]\n";
					}
				}
				//后台
				foreach(LineupPetDto lineupPetDto in lineupDto.bench){
					if(lineupPetDto.petDto.grade >= AppUtils.getBaseFactor(1245,45)){
						champPetString += lineupPetDto.petDto.name + I18nMessagesManager.gettext(":[2aff00] + 经验已经达到上限[-]\n");
					}else{
						// Bench pets get petExp scaled by config 1047 in ten-thousandths. A value
						// of 5000 with petExp 200 gives 0.5 × 200 = 100.
						float f = AppUtils.GetStaticConfigValue(1047, 0)/ 10000f;
						champPetString += lineupPetDto.petDto.name + ":[2aff00]" + " + " + petExp * f + "[-]\n";
					}
				}
			}
		}
		rewardLbl.text = I18nMessagesManager.gettext("人物经验:[2aff00] + ") + playerExpStr + I18nMessagesManager.gettext("\n[-]获得铜贝: [2aff00] + ") + towerInt + "[-]\n" + champPetString;
	}

	/// <summary>
	/// 确定按钮
	/// </summary>
	private void OnClickSureBtn() {
		ProxyTowerModule.CloseMopUpView();
	}

	/// <summary>
	/// X按钮 （关闭）
	/// </summary>
	private void OnClickCloseBtn() {
		ProxyTowerModule.CloseMopUpView();
	}
}
