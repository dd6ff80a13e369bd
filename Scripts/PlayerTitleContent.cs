/*
 * Pages through every title in the data cache, nine cells at a time, marking which ones the player
 * owns and which is equipped. Start builds the fixed cells and calls UpDateView, which sizes a
 * Summary from the title count and shows the remembered page. Swipes on the bottom bar or on any
 * cell, and the side buttons, move one page. Clicking a title highlights the matching cell.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.data.title;
using UnityEngine;

public class PlayerTitleContent : BaseTabContentView
{

    public static  int PAGE_COUNT = 9;
    [SerializeField]
    public UILabel pageLbl;
    [SerializeField]
    public SwipeEventHandler bottomSwipeHandler;
    [SerializeField]
    public UIGrid uiGird;

	List<TitleCell> _cells;
	/// <summary>
	/// Static, so the last viewed page carries over to the next instance of this tab. UpDateView
	/// resets it to 1 when it falls outside the new page count.
	/// </summary>
	static int CurrPage=1;
	List<Title> _titleList;
	List<TitlePane> _titlePanes;
    private UIGrid _paneContainer; // 左右容器
    private MyCenterOnChild _uiCenter; // 水平居中定位
    private UIGrid _pageContainer; // 分页起点位置
    private Summary _summary; // 摘要
	GameObject mPagePrefab;
	GameObject mTitleCellPrefab;
	Transform _pageTransform;

	void Awake()
	{
        mPagePrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPetContent/PetCage/PagePrefab") as GameObject;
        mTitleCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPlayerContent/Title/TitleCellPrefab") as GameObject;
	}
    void Start()
    {
        bottomSwipeHandler.onSwipe = OnSwipe;
        bottomSwipeHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
        bottomSwipeHandler._minDistance = 20;

        _cells = new List<TitleCell>();
        // Exactly PAGE_COUNT cells are created once and reused for every page.
        for (int i = 0; i < PAGE_COUNT; i++)
        {
                AddTitleCell();
        }

        if(uiGird != null)
          uiGird.repositionNow = true;

		this.UpDateView();
	}

	void SetPageLbl()
	{
		this.pageLbl.text = CurrPage + " / " + this._summary.getTotalPage();
	}

   	void AddTitleCell()
	{
		GameObject titleCellObject = NGUITools.AddChild(this.uiGird.gameObject, mTitleCellPrefab);
		TitleCell titleCell = titleCellObject.GetComponent<TitleCell>();
		this._cells.Add(titleCell);

		SwipeEventHandler handler = titleCellObject.AddComponent<SwipeEventHandler>();
		handler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
		handler._methodName = string.Empty;
		handler._minDistance = 20;
		handler._target = null;
		handler.onSwipe = OnSwipe;
	}
	public override void UpDateView ()
	{
        _titleList = DataCache.getArrayByClsWithoutSort<Title>();

        // The page count rounds up: 20 titles at 9 per page gives 3 pages.
        int page = (int)Math.Ceiling(_titleList.Count / (double)PAGE_COUNT);
        _summary = Summary.create(_titleList.Count, page, 1, PAGE_COUNT);
        _summary.setCurrentPage(1);
        int allPage = _summary.getTotalPage();

        // The label is set here before CurrPage is range-checked; setPage rewrites it when the
        // page is valid.
        SetPageLbl();
        if (CurrPage < 1 || CurrPage > _summary.getTotalPage())
        {
            CurrPage = 1;
        }
        setPage(CurrPage);
	}
	private void setPage(int page)
    {
        // Out-of-range pages are ignored, so swiping past the first or last page does nothing.
        if (page >= 1 && page <= _summary.getTotalPage())
        {
            
            CurrPage = page;
            this._summary.setCurrentPage(page);
            this.SetPageLbl();
            Range pageRange = this._summary.getRange();
            int start = (int)pageRange.start;
            int end = (int)pageRange.end;
            Boolean contains = false;
            int k = 0;
            // The summary range is inclusive. Each title in it fills the next cell with its owned
            // flag (found in titleIds) and its equipped flag (equal to titleId), and leftover
            // cells are cleared.
            for (int j = start; j <= end; j++)
            {
                if (k < _cells.Count)
                {
                    _cells[k].setData(_titleList[j], this, PlayerModel.Instance.GetPlayer().titleIds.IndexOf(_titleList[j].id) != -1, _titleList[j].id == PlayerModel.Instance.GetPlayer().titleId);
                    k++;
                }
            }
            for (; k < _cells.Count; k++)
            {
                _cells[k].Clear();
            }
            uiGird.Reposition();
        }
    }

	void OnSwipe(SwipeEventHandler.SwipeDirection direction)
    {
        switch (direction)
        {
            case SwipeEventHandler.SwipeDirection.Left:
                setPage(this._summary.getCurrentPage() + 1);
                break;
            case SwipeEventHandler.SwipeDirection.Right:
                setPage(this._summary.getCurrentPage() - 1);
                break;
            default: break;
        }
    }

    void OnLhsBtn()
    {
        setPage(this._summary.getCurrentPage() - 1);
    }

    void OnRhsBtn()
    {
        setPage(this._summary.getCurrentPage() + 1);
    }

    public void OnTitleClick(Title dto)
    {
        // Only cells holding a title take part: the one with the clicked id is selected and the
        // rest are deselected.
        foreach (TitleCell item in _cells) {
            if (item.getData() != null) {
                item.SetSelect(dto.id == item.getData().id);
            }
        }
    }
}
