/*
 * Lists pack items that are Props with logicId 42 in a table of reusable ItemCells, shows the tip
 * text of the selected item, and applies that item to the pet currently held by PetCageModel. Open
 * subscribes upDateItem to PacketModel's item-update event and ClickCloseBtn removes it, so the
 * two must stay paired or refreshes keep running after close. Each refresh refills existing cells
 * in order, spawns cells only when more are needed, hides the leftovers and selects the first
 * visible cell. OnUseBtn checks grade caps, sends batchable stacks to the batch-use view, and
 * otherwise disables the button's collider until the server answers.
 */
using UnityEngine;
using System.Collections.Generic;

using cn.gecko.player.msg;

using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.data;
using service = com.obrevel.xy.services;

public class PetExpAddContent :MonoBehaviour {

	public UITable itemTable;
	public UIDraggablePanel itemInfoPanel;
	public UILabel itemInfoLabel;
	public UIButton useBtn;

	/// <summary>
	/// Spawned once in Awake and cloned by AddItem for every cell beyond those already built.
	/// </summary>
	GameObject _itemPrefab;
	PetDto _petdto;

	/// <summary>
	/// Only ever grows; cells left without an item are hidden and kept for reuse by later
	/// refreshes.
	/// </summary>
	List<ItemCell> _cells;

	/// <summary>
	/// Set only through setItemInfo and read by OnUseBtn as the item to use.
	/// </summary>
	PackItemDto _currItemDto;

	void Awake() {
		_itemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
		_cells = new List<ItemCell>();
	}

	public void Open() {
		PacketModel.Instance.OnPacketItemUpDate += upDateItem;
		upDateItem();
	}

	void upDateItem() {
		List<PackItemDto> items = PacketModel.Instance.getData();
		// hasAdd counts matching items and is also the index of the next cell to fill; for
		// example, 3 matches with 5 existing cells fill cells 0 to 2, and the loop below hides
		// cells 3 and 4.
		int hasAdd = 0;
		for (int i = 0; i < items.Count; i++) {
			PackItemDto dto = items[i];
			if(dto.item != null 
                && dto.item is Props  && (dto.item as Props).logicId==42)
			{
				if (hasAdd < _cells.Count) {
					_cells[hasAdd].SetVisible(true);
					_cells[hasAdd].setData(dto, OnClickItem);
				}
				else {
					AddItem(dto);
				}
				hasAdd++;
			}
		}
		for (int i = hasAdd; i < _cells.Count; i++) {
			_cells[i].SetVisible(false);
		}
		// Cells are filled from index 0, so a visible first cell means at least one matching item
		// exists.
		if (_cells.Count > 0 && _cells[0].IsVisible()) {
			OnClickItem(_cells[0].getData());
		}
		else {
			itemInfoLabel.text = I18nMessagesManager.gettext("您目前没有增加妖灵经验道具");
			setItemInfoEnabled(false);
		}
	}

	void AddItem(PackItemDto dto) {
		GameObject obj = NGUITools.AddChild(itemTable.gameObject, _itemPrefab);
		ItemCell item = obj.GetComponent<ItemCell>();
		item.setData(dto, OnClickItem);
		_cells.Add(item);
		// Reposition lays out the newly added child inside the table.
		itemTable.Reposition();
	}

	void OnClickItem(PackItemDto dto) {
		setItemInfo(dto);
		foreach (ItemCell c in _cells) {
			// Cells are matched by pack index rather than by reference, and a null dto clears
			// every highlight.
			c.SetSelect(c.getData() != null && dto != null && c.getData().index == dto.index);
		}
	}

	public void setItemInfo(PackItemDto dto) {
		_currItemDto = dto;
		// The use button is shown only while an item is selected.
		setItemInfoEnabled(_currItemDto != null);
		if (dto != null) {
			ItemTipManager.Instance.showItem(dto, itemInfoLabel);
		}


		// Scrolls the info panel back to its start so new tip text is read from the top.
		itemInfoPanel.ResetPosition();
	}

	void setItemInfoEnabled(bool b) {
		NGUITools.SetActiveSelf(useBtn.gameObject, b);
	}

	void OnUseBtn() {
        _petdto = PetCageModel.Instance.CurrPet;
      
        // The cap is the player's grade plus the PetLevelShouldBeBelowPlayer factor (5 is passed
        // as the default); with a player at grade 30 and factor 5, a pet at grade 36 is refused
        // here.
        if (_petdto.grade > PlayerModel.Instance.GetPlayer().grade + (int)AppUtils.getBaseFactor((int)UpgradeFactorLogicId.PetLevelShouldBeBelowPlayer, 5))
		{
		    TipManager.AddRedTip("妖灵超过角色5级，无法继续获得经验");
		    return;
		}
        // At exactly the cap, use is also refused when 10 or less exp remains before the next
        // grade; needExp is indexed by the pet's population minus one.
        if (_petdto.grade == PlayerModel.Instance.GetPlayer().grade + (int)AppUtils.getBaseFactor((int)UpgradeFactorLogicId.PetLevelShouldBeBelowPlayer, 5) && _petdto.petGrade.needExp[_petdto.pet.population - 1] - _petdto.exp <= 10)
        {
            TipManager.AddRedTip("妖灵超过角色5级，无法继续获得经验");
            return;
        }
        if (_petdto.petGrade.needExp[_petdto.pet.population - 1] == 0 || _petdto.grade >= AppUtils.getBaseFactor((int)UpgradeFactorLogicId.PetGradeMax, 0))
        {
            TipManager.AddRedTip("妖灵已满级，无法继续获得经验");
            return;
        }

        // Stacks of more than one batch-usable item go to the batch-use view instead of a
        // single-use request.
        if (_currItemDto.item.batchUseable && _currItemDto.count > 1/*批量使用*/)
        {
            ProxyShopModule.OpenBatchUse(_currItemDto);
            return;
        }
        
        // Disabling the collider blocks repeat clicks until the success or error callback turns it
        // back on.
        this.useBtn.GetComponent<BoxCollider>().enabled = false;
		// Grade and exp are captured before the request so the gain can be worked out from the
		// reply.
		int oldGrade = _petdto.grade;
		long oldExp = _petdto.exp;
		ServiceRequestAction.requestServer(service.BackpackService.applyToPet(_currItemDto.index, 1, _petdto.id), string.Empty,
			e => {

			PetDto petDto = e as PetDto;
			if (petDto != null) {

				//计算增加的经验值
				long gainExp = 0;
				// Same grade gives the plain difference. After a grade-up the gain is what was
				// left in the old grade, plus the full needExp of each grade passed through, plus
				// the new exp: old grade 10 at 80 of 100 and new grade 12 at 30 gives 20 +
				// needExp(11) + 30. A lower grade leaves the gain at 0.
				if (petDto.grade == oldGrade)
				{
					gainExp = petDto.exp - oldExp;
				}
				else if (petDto.grade > oldGrade)
				{
					PetGrade dto = DataCache.getDtoByCls<PetGrade>(oldGrade);
					if (dto != null) gainExp = dto.needExp[_petdto.pet.population -1] - oldExp;
					for (int i = oldGrade + 1; i <= petDto.grade; i++)
					{
						if (i == petDto.grade)
						{
							gainExp += petDto.exp;
						}
						else
						{
							dto = DataCache.getDtoByCls<PetGrade>(i);
							if (dto != null) gainExp += dto.needExp[_petdto.pet.population - 1];
						}
					}
				}


			    // A zero gain is explained with the same max-grade test used before the request,
			    // otherwise with the grade-cap message.
			    if (gainExp==0)
			    {
                    if (petDto.petGrade.needExp[petDto.pet.population - 1] == 0 || petDto.grade >= AppUtils.getBaseFactor((int)UpgradeFactorLogicId.PetGradeMax, 0))
                    {
                        TipManager.AddGreenTip(AppUtils.toText("{}已满级", petDto.name));
                    }
                    else
                    {
                        TipManager.AddGreenTip(AppUtils.toText("{}不能超过人物5级", petDto.name));
                    }
			    }
			    else
			    {
				  TipManager.AddGreenTip(AppUtils.toText("{}获得经验{}", petDto.name, gainExp.ToString()));  
			    }
				
				// The updated pet is stored in PetCageModel before the property view is reopened.
				PetCageModel.Instance.UpDatePet(petDto);
				this.useBtn.GetComponent<BoxCollider>().enabled = true;

				ProxyMainModule.OpenPetProperty();
			}
			else {
				// A reply that is not a PetDto gets only a generic success tip.
				TipManager.AddGreenTip("成功增加妖灵经验");
				this.useBtn.GetComponent<BoxCollider>().enabled = true;
			}
		}, errorResponse => {
			// On error the server's message is shown and the button is re-enabled.
			TipManager.AddRedTip(errorResponse.message);
			this.useBtn.GetComponent<BoxCollider>().enabled = true;
		});
	}

	void ClickCloseBtn() {
		// Removes the handler added in Open.
		PacketModel.Instance.OnPacketItemUpDate -= upDateItem;
		ProxyPetAddExpModule.Close();
	}
}
