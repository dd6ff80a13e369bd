/*
 * Drives one packet tab whose items are shown 32 per page in a grid of reusable cells, with an
 * info panel and use and sell buttons for the selected item. InitView stores the tab key,
 * subscribes to the packet model's item and capacity events and calls upDatePacket; that call runs
 * handlePackItemsData to load the tab's item list and page summary, showAllPackItems to spawn the
 * cells, then setPage to fill them. Item events refill the current page at once, while capacity
 * events only set a flag that Update handles on the next frame. Destroy saves the current page per
 * tab key in a static map, unsubscribes and frees the pooled cells.
 */
using System;
using System.Collections.Generic;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using UnityEngine;

public class PacketNavigatorContent : BaseTabContentView
{
	/// <summary>
	/// Last viewed page per tab key; it is static, so it outlives each view and is written in
	/// Destroy and read when a new view starts on page 0.
	/// </summary>
	private static Dictionary<string, int> PageMap = new Dictionary<string, int>();

	private const string itemCellAddress = "Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab";

	public UITable paneContainer;

	public UILabel itemInfoLabel;

	public UIButton useBtn;

	public UIButton sellBtn;

	public UILabel useBtnlbl;

	public UILabel capabilityLabel;

	public UIButton addBtn;

	public UILabel pagelbl;

	public UIDraggablePanel draggablePanel;

	public UIDraggablePanel itemInfoPanel;

	public UIScrollBar scrollBar;

	private Tab _currTab;

	private List<PackItemDto> _PackItems;

	private int _capability;

	private string _tabType;

	private PackItemDto _currItemDto;

	/// <summary>
	/// A fixed set of PAGE_COUNT cells that setPage refills on each page change rather than
	/// spawning new ones.
	/// </summary>
	private List<ItemCell> _cells = new List<ItemCell>();

	/// <summary>
	/// Slots per page; it sets both the number of cells spawned and the page count, e.g. capacity
	/// 70 gives Math.Ceiling(70 / 32) = 3 pages.
	/// </summary>
	private int PAGE_COUNT = 32;

	/// <summary>
	/// Set by the capacity event and cleared in Update, so several events within one frame lead to
	/// a single rebuild.
	/// </summary>
	private bool isUpDateCapabillity;

	private GameObject prefab;

	private Summary _summary;

	private int _currPage;

	private void Awake()
	{
	}

	private void Start()
	{
		this.isUpDateCapabillity = false;
	}

	private void Update()
	{
		if (this.isUpDateCapabillity)
		{
			this.isUpDateCapabillity = false;
			this.upDateCapabillityHandle();
		}
	}

	/// <summary>
	/// Must run before any other call: _tabType picks the tab in handlePackItemsData and is the
	/// PageMap key in Destroy.
	/// </summary>
	public override void InitView(string tabType)
	{
		this._tabType = tabType;
		this._currItemDto = null;
		this.setItemInfoEnabled(false);
		// These handlers are removed again in Destroy; without that the model singleton would keep
		// calling into this view.
		PacketModel.Instance.OnPacketItemUpDate += new PacketModel.OnPacketItemUpDateDelegate(this.upDateItem);
		PacketModel.Instance.OnPacketCapabillityUpDate += new PacketModel.OnPacketCapabillityUpDateDelegate(this.upDateCapabillity);
		this.upDatePacket();
	}

	public void upDatePacket()
	{
		// Old cells are destroyed first because showAllPackItems always adds PAGE_COUNT new ones.
		if (this._cells.Count > 0)
		{
			this.ClearItemView();
		}
		// handlePackItemsData must come first, as it sets _currTab and _summary, which
		// showAllPackItems and setPage read.
		this.handlePackItemsData();
		this.showAllPackItems();
		this.setPage(this._currPage);
	}

	private void showAllPackItems()
	{
		// The expand button is hidden once the packet is at maximum capacity, and always hidden on
		// the tab whose tagId is 6.
		NGUITools.SetActiveSelf(this.addBtn.gameObject, !PacketModel.Instance.isMaxCapability() && this._currTab.tagId != 6);
		// Cells are spawned empty; setPage puts items into them afterwards.
		for (int i = 0; i < this.PAGE_COUNT; i++)
		{
			this.addItem(null);
		}
		this.paneContainer.Reposition();
		this.capabilityLabel.text = string.Concat(new object[]
		{
			PacketModel.Instance.getItemCount(),
			"/",
			PacketModel.Instance.getCapability()
		});
	}

	private void handlePackItemsData()
	{
		List<Tab> arrayByClsWithoutSort = DataCache.getArrayByClsWithoutSort<Tab>();
		// Only the first tab whose key equals _tabType is used; if none matches, _currTab,
		// _PackItems and _capability keep their earlier values.
		foreach (Tab current in arrayByClsWithoutSort)
		{
			if (current.key == this._tabType)
			{
				this._currTab = current;
				// tagId 1 lists every item except mission items; other tags filter by pack type;
				// both use the packet capacity as the slot count.
				if (current.tagId == 1)
				{
					this._PackItems = PacketModel.Instance.getDataWithOutMissionItem();
					this._capability = PacketModel.Instance.getCapability();
				}
				else if (current.tagId != 6)
				{
					this._PackItems = PacketModel.Instance.getPacketItemListByPackTypeID(current.tagId);
					this._capability = PacketModel.Instance.getCapability();
				}
				else
				{
					this._PackItems = PacketModel.Instance.getPacketItemListByPackTypeID(current.tagId);
					if (this._PackItems != null)
					{
						// On tab 6 the slot count is its item count, so the pages fit the items
						// and not the packet capacity, and a null list becomes empty with 0 slots.
						this._capability = this._PackItems.Count;
					}
					else
					{
						this._PackItems = new List<PackItemDto>();
						this._capability = 0;
					}
				}
				break;
			}
		}
		// _currPage is still 0 only on a fresh view, so the saved page for this tab is restored,
		// or page 1 if none was saved.
		if (this._currPage == 0)
		{
			if (PacketNavigatorContent.PageMap.ContainsKey(this._tabType))
			{
				this._currPage = PacketNavigatorContent.PageMap[this._tabType];
			}
			else
			{
				this._currPage = 1;
			}
		}
		int num = (int)Math.Ceiling((double)this._capability / (double)this.PAGE_COUNT);
		this._summary = Summary.create(this._capability, num, 1, this.PAGE_COUNT);
		this._summary.setCurrentPage(this._currPage);
		// With 0 slots there are 0 pages, and the label shows "/1" so the pager never reads as
		// zero pages.
		if (this._summary.getTotalPage() == 0)
		{
			this.pagelbl.text = this._summary.getCurrentPage() + "/1";
		}
		else
		{
			this.pagelbl.text = string.Concat(new object[]
			{
				this._summary.getCurrentPage(),
				"/",
				this._summary.getTotalPage()
			});
		}
	}

	private void setPage(int page)
	{
		// Zero total pages counts as one, so an empty tab still accepts page 1; any other page
		// outside 1..num is ignored, which is how paging past either end does nothing.
		int num = (this._summary.getTotalPage() == 0) ? 1 : this._summary.getTotalPage();
		if (page >= 1 && page <= num)
		{
			this._currPage = page;
			this._summary.setCurrentPage(page);
			if (this._summary.getTotalPage() == 0)
			{
				this.pagelbl.text = this._summary.getCurrentPage() + "/1";
			}
			else
			{
				this.pagelbl.text = string.Concat(new object[]
				{
					this._summary.getCurrentPage(),
					"/",
					this._summary.getTotalPage()
				});
			}
			// The range bounds are used as inclusive list indices; each index inside _PackItems
			// fills the next free cell in order.
			Range range = this._summary.getRange();
			int num2 = (int)range.start;
			int num3 = (int)range.end;
			int num4 = 0;
			for (int i = num2; i <= num3; i++)
			{
				if (num4 < this._cells.Count && this._PackItems != null && i < this._PackItems.Count)
				{
					this._cells[num4].SetVisible(true);
					this._cells[num4].UpDateItem(this._PackItems[i]);
					num4++;
				}
			}
			// num5 is the first slot index of this page: on page 3 it is 64, so with capacity 70
			// cells 0-5 become empty visible slots and cells 6-31 are hidden, after any cells
			// already filled with items.
			int num5 = (this._currPage - 1) * this.PAGE_COUNT;
			if (num5 < 0)
			{
				num5 = 0;
			}
			while (num4 < this._cells.Count)
			{
				if (num5 + num4 < PacketModel.Instance.getCapability())
				{
					this._cells[num4].SetVisible(true);
					this._cells[num4].UpDateItem(null);
				}
				else
				{
					this._cells[num4].SetVisible(false);
				}
				num4++;
			}
			// The scroll position resets to the top for each new page.
			this.scrollBar.scrollValue = 0f;
			this.paneContainer.Reposition();
			// A page change always clears the selection and hides the info panel and its buttons.
			if (this._currItemDto != null)
			{
				this._currItemDto = null;
				this.setItemInfoEnabled(false);
			}
		}
	}

	private void OnSwipe(SwipeEventHandler.SwipeDirection direction)
	{
		// A left swipe moves to the next page and a right swipe to the previous one; setPage
		// ignores the result when it falls outside the page range.
		switch (direction)
		{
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

	public void addItem(PackItemDto dto)
	{
		// The cell comes from the resource pool under this view's name, and Destroy returns that
		// whole group with the same name.
		GameObject gameObject = ResourcePoolManager.Instance.SpawnUIGameObject(PacketNavigatorContent.itemCellAddress, base.name, this.paneContainer.gameObject);
		UIDragPanelContents component = gameObject.GetComponent<UIDragPanelContents>();
		component.draggablePanel = this.draggablePanel;
		ItemCell component2 = gameObject.GetComponent<ItemCell>();
		component2.transform.localPosition = new Vector3(0f, 0f, -1f);
		// Each cell forwards horizontal swipes of at least 20 units to OnSwipe, so swiping over
		// any cell turns the page.
		SwipeEventHandler swipeEventHandler = AppUtils.GetComponent<SwipeEventHandler>(component2.gameObject);
		swipeEventHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
		swipeEventHandler._methodName = string.Empty;
		swipeEventHandler._minDistance = 20f;
		swipeEventHandler._target = null;
		swipeEventHandler.onSwipe = new SwipeEventHandler.OnSwipe(this.OnSwipe);
		component2.setData(dto, new ItemCell.OnItemClick(this.OnItemClick), false);
		this._cells.Add(component2);
	}

	private void upDateItem()
	{
		// Reloads the list and rebuilds _summary, which is why the page clamp below can read the
		// new page count.
		this.handlePackItemsData();
		if (this._PackItems != null)
		{
			// Keeps the current page (limited to the last page) so using or selling an item does
			// not jump back to page 1.
			this._currPage = Math.Min(this._currPage, Math.Max(1, this._summary.getTotalPage()));
			this.setPage(this._currPage);
		}
		this.capabilityLabel.text = string.Concat(new object[]
		{
			PacketModel.Instance.getItemCount(),
			"/",
			PacketModel.Instance.getCapability()
		});
	}

	private void upDateCapabillity()
	{
		// Handled by upDateCapabillityHandle on the next Update.
		this.isUpDateCapabillity = true;
	}

	private void upDateCapabillityHandle()
	{
		if (this.addBtn != null)
		{
			// Same expand-button rule as in showAllPackItems, so it stays the same after
			// expanding.
			NGUITools.SetActiveSelf(this.addBtn.gameObject, !PacketModel.Instance.isMaxCapability() && this._currTab.tagId != 6);
		}
		// Rebuilds the page summary from the new capacity while keeping _currPage.
		this._capability = PacketModel.Instance.getCapability();
		int num = (int)Math.Ceiling((double)this._capability / (double)this.PAGE_COUNT);
		this._summary = Summary.create(this._capability, num, 1, this.PAGE_COUNT);
		this._summary.setCurrentPage(this._currPage);
		if (this._summary.getTotalPage() == 0)
		{
			this.pagelbl.text = this._summary.getCurrentPage() + "/1";
		}
		else
		{
			this.pagelbl.text = string.Concat(new object[]
			{
				this._summary.getCurrentPage(),
				"/",
				this._summary.getTotalPage()
			});
		}
		this.setPage(this._currPage);
		this.capabilityLabel.text = string.Concat(new object[]
		{
			PacketModel.Instance.getItemCount(),
			"/",
			PacketModel.Instance.getCapability()
		});
	}

	public void OnItemClick(PackItemDto dto)
	{
		this.setItemInfo(dto);
		foreach (ItemCell current in this._cells)
		{
			// Cells are matched by the item's index field; a null dto leaves every cell
			// unselected.
			current.SetSelect(current.getData() != null && dto != null && current.getData().index == dto.index);
		}
	}

	public void setItemInfo(PackItemDto dto)
	{
		this._currItemDto = dto;
		// The info panel is shown only for a real item; setItemInfoEnabled then picks which
		// buttons appear.
		this.setItemInfoEnabled(this._currItemDto != null);
		if (dto != null)
		{
			ItemTipManager.Instance.showItem(dto, this.itemInfoLabel, null, true);
		}
		// Scrolls the info panel back to its start for the new text.
		this.itemInfoPanel.ResetPosition();
	}

	private void setItemInfoEnabled(bool b)
	{
		this.itemInfoLabel.enabled = b;
		if (b)
		{
			// An item whose useScope is 1 gets the use button; otherwise an item whose itemType is
			// 0 gets the same button with the other label; any other item has no use button.
			if (this._currItemDto != null && this._currItemDto.item != null && this._currItemDto.item.useScope == 1)
			{
				if (this.useBtnlbl != null)
				{
					this.useBtnlbl.text = I18nMessagesManager.gettext("使用");
				}
				if (this.useBtn != null)
				{
					this.SetUseBtnActive(true);
				}
			}
			else if (this._currItemDto != null && this._currItemDto.item != null && ((RealItem)this._currItemDto.item).itemType == 0)
			{
				this.useBtnlbl.text = I18nMessagesManager.gettext("装备");
				this.SetUseBtnActive(true);
			}
			else
			{
				this.SetUseBtnActive(false);
			}
			// A sale price of 0 still counts as sellable; only negative prices hide the sell
			// button.
			if (this._currItemDto != null && this._currItemDto.item != null && ((RealItem)this._currItemDto.item).salePrice >= 0)
			{
				this.sellBtn.gameObject.SetActive(true);
			}
			else
			{
				this.sellBtn.gameObject.SetActive(false);
			}
		}
		else
		{
			this.SetUseBtnActive(b);
			this.sellBtn.gameObject.SetActive(b);
		}
	}

	private void SetUseBtnActive(bool b)
	{
		// While the premium state is on, the use button stays hidden whatever b is.
		if (ProxyMainPremiusView.IsInPremiumState)
		{
			this.useBtn.gameObject.SetActive(false);
		}
		else
		{
			this.useBtn.gameObject.SetActive(b);
		}
	}

	public void onUseItem()
	{
		if (this._currItemDto != null && this._currItemDto.item != null)
		{
			// itemType 0 opens the pet equipment screen, but only if the equipment function is
			// open.
			if (((RealItem)this._currItemDto.item).itemType == 0)
			{
				if (FunctionPermissionConst.equipOpen(true, I18nMessagesManager.gettext("装备")))
				{
					ProxyMainModule.OpenPetEquipment();
				}
			}
			else
			{
				// The item whose id matches base factor 1323 opens the friend screen and is never
				// consumed here.
				if (this._currItemDto.itemId == (int)AppUtils.getBaseFactor(1323, 0f))
				{
					ProxyMainModule.openFriendInternalCalls();
					return;
				}
				// Stacks of more than one batch-usable item open the batch dialog instead of being
				// used at once.
				if (this._currItemDto.item.batchUseable && this._currItemDto.count > 1)
				{
					ProxyShopModule.OpenBatchUse(this._currItemDto);
					this.setItemInfoEnabled(false);
				}
				else
				{
					PacketModel.Instance.useProp(this._currItemDto);
					// The info panel closes only when count reads 1 after useProp, so a stack that
					// still has items keeps its panel open.
					if (this._currItemDto.count == 1)
					{
						this.setItemInfoEnabled(false);
					}
				}
			}
		}
	}

	public void onSellItem()
	{
		// The panel is hidden before the sell dialog opens; _currItemDto stays set and is passed
		// to it.
		this.setItemInfoEnabled(false);
		ProxyShopModule.OpenSell(this._currItemDto);
	}

	public void ClearItemView()
	{
		// Each cell is destroyed and the list emptied, so the next showAllPackItems starts from
		// zero cells.
		foreach (ItemCell current in this._cells)
		{
			current.Destroy();
		}
		this._cells.Clear();
	}

	public void OnAddCapabillity()
	{
		// At maximum capacity only a tip is shown and the expand shop does not open.
		if (PacketModel.Instance.isMaxCapability())
		{
			TipManager.AddGreenTip(I18nMessagesManager.gettext("背包容量已经是最大"));
			return;
		}
		ProxyShopModule.OpenExpandBackpack();
	}

	public override void Destroy()
	{
		ResourcePoolManager.Instance.DesSpawnSynObject(PacketNavigatorContent.itemCellAddress, base.name);
		// Saves the page so the next view of the same tab opens where this one left off.
		if (PacketNavigatorContent.PageMap.ContainsKey(this._tabType))
		{
			PacketNavigatorContent.PageMap[this._tabType] = this._currPage;
		}
		else
		{
			PacketNavigatorContent.PageMap.Add(this._tabType, this._currPage);
		}
		PacketModel.Instance.OnPacketItemUpDate -= new PacketModel.OnPacketItemUpDateDelegate(this.upDateItem);
		PacketModel.Instance.OnPacketCapabillityUpDate -= new PacketModel.OnPacketCapabillityUpDateDelegate(this.upDateCapabillity);
		// Runs last, after the handlers are removed and the cells are freed.
		NGUITools.Destroy(base.gameObject);
	}
}
