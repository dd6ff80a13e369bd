/*
 * Shows the pet cage as pages of six pet cells, each with a select marker and a follow marker,
 * plus buttons to expand the cage, view a pet's formula, set which pet follows the player, and
 * release a pet. Awake loads the cell prefab and copies the cage's follow pet id into
 * PetFollowModel; Start creates the six cells and calls UpDateView, which loads the pet list
 * (filtered by the checkbox), rebuilds the page summary and fills a page through setPage. The
 * selected pet is kept in PetCageModel.CurrPet and the follow choice in PetFollowModel, and
 * OnDestroy sends that choice on together with whether the last action removed the follower. The
 * current page is static, so it carries over between views.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.services;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PetCageNavigatorContent : BaseTabContentView
{
	public UILabel capacityLabel;

	public UILabel pageLabel;

	public UIGrid paneContainer;

	public UIPanel btnPane;

	public UITable thisTable;

	public UIButton expansionButton;

	public UIButton formulaButton;

	public UIButton FollowPetBtn;

	public UIButton sellButton;

	public UILabel priceLabel;

	public UIPanel sellPane;

	public SwipeEventHandler bottomSwipeHandler;

	/// <summary>
	/// When checked, UpDateView loads the list from getPetsWithoutGod instead of getPets.
	/// </summary>
	public UICheckbox godHideCheckbox;

	private List<PetDto> _petList;

	private Summary _summary;

	/// <summary>
	/// Static, so a new view reopens the last page; UpDateView resets it to 1 when it lies outside
	/// the new page range.
	/// </summary>
	private static int CurrPage = 1;

	private List<PetTextureCellForFollow> _cells;

	private UnityEngine.GameObject mPetCellPrefab;

	/// <summary>
	/// Six pets per page, equal to the six addPet calls in Start; 14 pets give Math.Ceiling(14 / 6)
	/// = 3 pages.
	/// </summary>
	private int PAGE_COUNT = 6;

	/// <summary>
	/// Records whether the last follow action removed the follower; OnDestroy passes it to the
	/// follow model.
	/// </summary>
	private bool removeFollowPet;

	private void Awake()
	{
		this.mPetCellPrefab = (ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PetTextureCellForFollow") as UnityEngine.GameObject);
		// Copies the cage's saved follow pet id into the follow model before any cell is drawn, so
		// follow markers start from it.
		PetFollowModel.Instance.CurFollowPetId = PetCageModel.Instance.GetPetCageDto().followPetId;
	}

	private void Start()
	{
		// Removed again in Destroy.
		PlayerModel.Instance.OnLineupUpdate += new PlayerModel.OnLineupUpdateDelegate(this.OnLineupUpdate);
		this.bottomSwipeHandler.onSwipe = new SwipeEventHandler.OnSwipe(this.OnSwipe);
		this.bottomSwipeHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
		this.bottomSwipeHandler._minDistance = 20f;
		// The list is created here and not in Awake, so every cell is added after Awake has loaded
		// the prefab.
		this._cells = new List<PetTextureCellForFollow>();
		this.addPet();
		this.addPet();
		this.addPet();
		this.addPet();
		this.addPet();
		this.addPet();
		this.UpDateView();
	}

	public override void UpDateView()
	{
		if (!this.godHideCheckbox.isChecked)
		{
			this._petList = PetCageModel.Instance.getPets();
		}
		else
		{
			this._petList = PetCageModel.Instance.getPetsWithoutGod();
		}
		int num = (int)Math.Ceiling((double)this._petList.Count / (double)this.PAGE_COUNT);
		this._summary = Summary.create(this._petList.Count, num, 1, this.PAGE_COUNT);
		// The summary starts on page 1, then setPage below moves it to the stored page.
		this._summary.setCurrentPage(1);
		this.pageLabel.text = string.Concat(new object[]
		{
			this._summary.getCurrentPage(),
			"/",
			this._summary.getTotalPage()
		});
		this.setCapacity();
		// Resets the buttons to the no-selection state; setPage then shows them again if the
		// selected pet is on the page.
		NGUITools.SetActive(this.btnPane.gameObject, true);
		NGUITools.SetActive(this.sellButton.gameObject, false);
		NGUITools.SetActive(this.sellPane.gameObject, false);
		NGUITools.SetActive(this.formulaButton.gameObject, false);
		NGUITools.SetActive(this.FollowPetBtn.gameObject, false);
		if (PetCageNavigatorContent.CurrPage < 1 || PetCageNavigatorContent.CurrPage > this._summary.getTotalPage())
		{
			PetCageNavigatorContent.CurrPage = 1;
		}
		this.setPage(PetCageNavigatorContent.CurrPage);
	}

	private void setCapacity()
	{
		this.capacityLabel.text = string.Concat(new object[]
		{
			I18nMessagesManager.gettext("容量:"),
			PetCageModel.Instance.GetPetsCount(),
			"/",
			PetCageModel.Instance.getCapability()
		});
		// The expand button hides once the cage is at maximum capacity.
		NGUITools.SetActive(this.expansionButton.gameObject, !PetCageModel.Instance.isMaxCapability());
	}

	private void OnSwipe(SwipeEventHandler.SwipeDirection direction)
	{
		switch (direction)
		{
		// A left swipe goes to the next page and a right swipe to the previous one; setPage
		// ignores pages out of range.
		case SwipeEventHandler.SwipeDirection.Left:
			this.setPage(this._summary.getCurrentPage() + 1);
			break;
		case SwipeEventHandler.SwipeDirection.Right:
			this.setPage(this._summary.getCurrentPage() - 1);
			break;
		}
	}

	private void OnLhsBtn()
	{
		this.setPage(this._summary.getCurrentPage() - 1);
	}

	private void OnRhsBtn()
	{
		this.setPage(this._summary.getCurrentPage() + 1);
	}

	private void addPet()
	{
		UnityEngine.GameObject gameObject = this.mPetCellPrefab;
		// Without a prefab only a log line is written and no cell is added, so the page holds
		// fewer than six cells.
		if (gameObject == null)
		{
			GameDebuger.Log("prefab == null", true);
		}
		else
		{
			UnityEngine.GameObject gameObject2 = NGUITools.AddChild(this.paneContainer.gameObject, gameObject);
			PetTextureCellForFollow component = gameObject2.GetComponent<PetTextureCellForFollow>();
			// Swipes on the pet picture page the grid like the bottom swipe handler does.
			SwipeEventHandler swipeEventHandler = component.mPetTextureCell.gameObject.AddComponent<SwipeEventHandler>();
			swipeEventHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
			swipeEventHandler._methodName = string.Empty;
			swipeEventHandler._minDistance = 20f;
			swipeEventHandler._target = null;
			swipeEventHandler.onSwipe = new SwipeEventHandler.OnSwipe(this.OnSwipe);
			component.mPetTextureCell.clear();
			this._cells.Add(component);
			this.paneContainer.Reposition();
		}
	}

	private void setPage(int page)
	{
		// Unlike the packet view, zero pages are not treated as one, so with no pets no page is
		// accepted and the cells are left as they are.
		if (page >= 1 && page <= this._summary.getTotalPage())
		{
			PetCageNavigatorContent.CurrPage = page;
			this._summary.setCurrentPage(page);
			this.pageLabel.text = string.Concat(new object[]
			{
				this._summary.getCurrentPage(),
				"/",
				this._summary.getTotalPage()
			});
			Range range = this._summary.getRange();
			int num = (int)range.start;
			int num2 = (int)range.end;
			// Each cell's follow data is cleared first, so cells left empty below carry no pet
			// from the last page.
			this.SetAllFollowSelectPetDtoNull();
			bool flag = false;
			int num3 = 0;
			for (int i = num; i <= num2; i++)
			{
				if (num3 < this._cells.Count)
				{
					this._cells[num3].SetPetTextureForFollowData(this._petList[i], new PetTextureCell.OnPetClick(this.OnPetClick));
					// flag records whether the selected pet is on this page, which decides below
					// whether it stays selected.
					if (PetCageModel.Instance.CurrPet.id == this._petList[i].id)
					{
						flag = true;
					}
					num3++;
				}
			}
			// Cells past the last pet on a short page are cleared, e.g. on page 3 of 14 pets cells
			// 2-5 are empty.
			while (num3 < this._cells.Count)
			{
				this._cells[num3].mPetTextureCell.clear();
				num3++;
			}
			this.paneContainer.Reposition();
			// Reselecting the current pet restores its buttons; passing null hides the sell,
			// formula and follow buttons.
			if (flag)
			{
				this.OnPetClick(PetCageModel.Instance.CurrPet);
			}
			else
			{
				this.OnPetClick(null);
			}
			this.SetFollowSelect();
			if (flag)
			{
				this.SetFollowPetBtn();
			}
			else if (this.FollowPetBtn != null)
			{
				NGUITools.SetActive(this.FollowPetBtn.gameObject, false);
			}
			this.paneContainer.Reposition();
		}
	}

	private void OnLineupUpdate()
	{
		foreach (PetTextureCellForFollow current in this._cells)
		{
			current.mPetTextureCell.UpDateLineup();
		}
	}

	public void OnPetClick(PetDto dto)
	{
		if (dto != null)
		{
			PetCageModel.Instance.CurrPet = dto;
			this.SetFollowPetBtn();
			foreach (PetTextureCellForFollow current in this._cells)
			{
				// Cells are matched by pet id; empty cells are always unselected.
				current.mPetTextureCell.SetSelect(current.mPetTextureCell.getData() != null && dto.id == current.mPetTextureCell.getData().id);
			}
			NGUITools.SetActive(this.btnPane.gameObject, true);
			NGUITools.SetActive(this.sellPane.gameObject, false);
			NGUITools.SetActive(this.sellButton.gameObject, true);
			// The follow button's visibility depends only on the follow permission, overriding
			// what SetFollowPetBtn set just above.
			NGUITools.SetActive(this.FollowPetBtn.gameObject, FunctionPermissionConst.followPet());
			// The formula button appears only for pets with at least one parent pet id.
			NGUITools.SetActive(this.formulaButton.gameObject, dto.parentPetId != null && dto.parentPetId.Count > 0);
		}
		else
		{
			NGUITools.SetActive(this.sellPane.gameObject, false);
			NGUITools.SetActive(this.btnPane.gameObject, true);
			NGUITools.SetActive(this.sellButton.gameObject, false);
			NGUITools.SetActive(this.formulaButton.gameObject, false);
			NGUITools.SetActive(this.FollowPetBtn.gameObject, false);
		}
	}

	public void onExpansionButton()
	{
		// setCapacity is passed as the callback, so the count and expand button refresh after the
		// cage grows.
		ProxyShopModule.OpenExpandPetCage(1, string.Empty, new Action(this.setCapacity));
	}

	public void onSellButton()
	{
		// A pet is released only if it is not in the battle lineup, wears no equipment and is not
		// the last pet; each blocked case shows its own tip.
		if (!PlayerModel.Instance.isPetInBattleLine(PetCageModel.Instance.CurrPet.id))
		{
			if (PetCageModel.Instance.CurrPet.equipmentDtos != null && PetCageModel.Instance.CurrPet.equipmentDtos.Count > 0)
			{
				TipManager.AddGreenTip(I18nMessagesManager.gettext("妖灵身上有装备,无法炼魂"));
			}
			else if (PetCageModel.Instance.GetPetsCount() == 1)
			{
				TipManager.AddGreenTip(I18nMessagesManager.gettext("您只有1个妖灵身,无法炼魂"));
			}
			else
			{
				// Swaps the button pane for the confirm pane, whose text holds the pet's name;
				// onSellOkBtn or onSellExitBtn swaps back.
				NGUITools.SetActive(this.btnPane.gameObject, false);
				NGUITools.SetActive(this.sellPane.gameObject, true);
				this.priceLabel.text = AppUtils.toText(I18nMessagesManager.gettext("妖灵炼魂后摒弃外形，本源归于妖界，人间将不复得见。虽可再聚，但必不再相识。确认要对{}使用炼魂之术吗？"), new object[]
				{
					PetCageModel.Instance.CurrPet.name
				});
			}
		}
		else
		{
			TipManager.AddGreenTip(I18nMessagesManager.gettext("已上阵的妖灵无法炼魂"));
		}
	}

	public void onSellOkBtn()
	{
		NGUITools.SetActive(this.btnPane.gameObject, true);
		NGUITools.SetActive(this.sellPane.gameObject, false);
		ServiceRequestAction.requestServer(PetService.drop(PetCageModel.Instance.CurrPet.id), I18nMessagesManager.gettext("炼魂妖灵"), delegate(GeneralResponse e)
		{
			// The name is read before CurrPet is set to null below; in the other order this line
			// would read a null pet.
			TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("您炼魂了妖灵:{}"), new object[]
			{
				PetCageModel.Instance.CurrPet.name
			}));
			// The id is saved before CurrPet is cleared, so the follow check at the end can still
			// compare it.
			var droppedPetId = PetCageModel.Instance.CurrPet.id;
			PetCageModel.Instance.removePet(PetCageModel.Instance.CurrPet.id);
			PetCageModel.Instance.CurrPet = null;
			this._petList = PetCageModel.Instance.getPets();
			int currentPage = this._summary.getCurrentPage();
			int num = (int)Math.Ceiling((double)this._petList.Count / (double)this.PAGE_COUNT);
			this._summary = Summary.create(this._petList.Count, num, 1, this.PAGE_COUNT);
			this._summary.setCurrentPage(1);
			this.pageLabel.text = string.Concat(new object[]
			{
				this._summary.getCurrentPage(),
				"/",
				this._summary.getTotalPage()
			});
			NGUITools.SetActive(this.btnPane.gameObject, true);
			NGUITools.SetActive(this.sellButton.gameObject, false);
			NGUITools.SetActive(this.sellPane.gameObject, false);
			NGUITools.SetActive(this.formulaButton.gameObject, false);
			// The old page is kept while it still exists, e.g. 13 pets on page 3 drop to 12 with 2
			// pages, so page 1 is shown.
			if (currentPage <= this._summary.getTotalPage())
			{
				this.setPage(currentPage);
			}
			else
			{
				this.setPage(1);
			}
			this.setCapacity();
			// Releasing the followed pet clears the follow id; otherwise only the follow markers
			// are redrawn.
			if (droppedPetId == PetFollowModel.Instance.CurFollowPetId)
			{
				this.ClearCurFollowPetId();
			}
			else
			{
				this.SetFollowSelect();
			}
		}, null, null, null, null, null);
	}

	public void onSellExitBtn()
	{
		NGUITools.SetActive(this.btnPane.gameObject, true);
		NGUITools.SetActive(this.sellPane.gameObject, false);
	}

	public void OnFormulaButton()
	{
		ProxyFormulaModule.Open(PetCageModel.Instance.CurrPet);
	}

	public override void Destroy()
	{
		PlayerModel.Instance.OnLineupUpdate -= new PlayerModel.OnLineupUpdateDelegate(this.OnLineupUpdate);
		// Destroying the object makes Unity call OnDestroy, which sends the follow choice.
		NGUITools.Destroy(base.gameObject);
	}

	private void OnSetFollowPet()
	{
		if (PetCageModel.Instance.CurrPet != null)
		{
			// A pet whose followScale is 0 cannot follow; a red tip with its name is shown and
			// nothing changes.
			if (PetCageModel.Instance.CurrPet.pet.followScale == 0)
			{
				TipManager.AddRedTip(PetCageModel.Instance.CurrPet.pet.name + I18nMessagesManager.gettext(" 不愿意显示样貌出来!"));
				return;
			}
			PetFollowModel.Instance.CurFollowPetId = PetCageModel.Instance.CurrPet.id;
			this.removeFollowPet = false;
			this.SetFollowSelect();
			this.SetFollowPetBtn();
		}
	}

	private void SetFollowPetBtn()
	{
		if (PetCageModel.Instance.CurrPet != null)
		{
			// The one button toggles: on the followed pet it removes the follower, on any other
			// pet it sets it.
			if (PetCageModel.Instance.CurrPet.id == PetFollowModel.Instance.CurFollowPetId)
			{
				this.JudgeFollowPetBtn("OnClickRemoveFollowPet", I18nMessagesManager.gettext("收起"));
			}
			else
			{
				this.JudgeFollowPetBtn("OnSetFollowPet", I18nMessagesManager.gettext("跟随"));
			}
		}
		else if (this.FollowPetBtn != null)
		{
			NGUITools.SetActive(this.FollowPetBtn.gameObject, false);
		}
		if (this.thisTable != null)
		{
			// Asks the table to lay out again on its next update, as the button's visibility may
			// have changed.
			this.thisTable.repositionNow = true;
		}
	}

	private void JudgeFollowPetBtn(string functionName, string chzStr)
	{
		if (this.FollowPetBtn != null)
		{
			NGUITools.SetActive(this.FollowPetBtn.gameObject, FunctionPermissionConst.followPet());
			UILabel componentInChildren = this.FollowPetBtn.GetComponentInChildren<UILabel>();
			if (componentInChildren != null)
			{
				componentInChildren.text = chzStr;
			}
			UIButtonMessage component = this.FollowPetBtn.GetComponent<UIButtonMessage>();
			if (component != null)
			{
				// Retargets the button's message so the next click calls the named method of this
				// view.
				component.functionName = functionName;
			}
		}
	}

	private void OnClickRemoveFollowPet()
	{
		this.removeFollowPet = true;
		// Clears the follower and marks the action as a removal for OnDestroy.
		PetFollowModel.Instance.CurFollowPetId = null;
		this.SetFollowSelect();
		this.SetFollowPetBtn();
	}

	private void ClearCurFollowPetId()
	{
		// Unlike OnClickRemoveFollowPet, this does not set removeFollowPet.
		PetFollowModel.Instance.CurFollowPetId = null;
		this.SetFollowSelect();
	}

	private void SetFollowSelect()
	{
		foreach (PetTextureCellForFollow current in this._cells)
		{
			current.SetFollowSelect();
		}
	}

	private void SetAllFollowSelectPetDtoNull()
	{
		foreach (PetTextureCellForFollow current in this._cells)
		{
			current.SetPetDtoNull();
		}
	}

	private void OnGodHideCheckbox()
	{
		// Reloads the list for the new checkbox state; UpDateView keeps the static page only while
		// it is still in range.
		this.UpDateView();
	}

	private void OnDestroy()
	{
		PetFollowModel.Instance.SetFolloDataToServies(this.removeFollowPet);
	}
}
