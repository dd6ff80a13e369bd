/*
 * Shows the cross-server score ranking in pages of 20. Awake builds a fixed pool of 20 hidden row
 * cells, Show fetches the whole list once and opens page 1, and setPage copies one page of
 * _rankList into the cells. Buttons and horizontal swipes on any cell move one page forward or
 * back through the shared _summary, and pages outside 1..total are ignored.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.cross.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.services;

public class CrossPvpRankingController : MonoBehaviour {

	public UIGrid rinkingGroup;
	
	public UILabel pageLbl;
	
	public UIScrollBar scrollBar;

	private GameObject cellPrefab;
	private List<CrossPvPRinkingCell> _cells;
	private List<CrossPlayerScoreRankDto> _rankList;
	/// <summary>
	/// Rows per page; it matches the twenty AddCellItem calls in Awake, since setPage fills at most
	/// _cells.Count rows.
	/// </summary>
	private int PAGE_COUNT = 20;
	private Summary _summary;

	void Awake()
	{
		cellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab ( "Prefabs/Module/CrossPvPModuel/CrossPvPRinkingCell" ) as GameObject;

		_cells = new List<CrossPvPRinkingCell>();
		
		// Twenty cells, one per row of a full page.
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
		AddCellItem();
	}

	private void AddCellItem()
	{
		GameObject prefab = cellPrefab;
		// Without the prefab no cell is added, leaving fewer rows for each page.
		if(prefab == null)
		{
			GameDebuger.Log( "prefab == null" , true);
			return;
		}
		GameObject go = NGUITools.AddChild(rinkingGroup.gameObject , prefab);
		CrossPvPRinkingCell cell = go.GetComponent<CrossPvPRinkingCell>();
		// Each cell gets its own horizontal swipe handler with a 20 unit threshold, routed to
		// OnSwipe.
		SwipeEventHandler swipeEventHandler = cell.gameObject.AddComponent<SwipeEventHandler>();
        swipeEventHandler._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
        swipeEventHandler._methodName = string.Empty;
        swipeEventHandler._minDistance = 20;
        swipeEventHandler._target = null;
        swipeEventHandler.onSwipe = new SwipeEventHandler.OnSwipe(this.OnSwipe);
		_cells.Add(cell);
		cell.Hide();
		rinkingGroup.Reposition();
	}
	
	public void Show()
	{
		NGUITools.SetActiveSelf(this.gameObject , true);

		ServiceRequestAction.requestServer(CrossService.scoreRank(),I18nMessagesManager.gettext("玩家排名"), 
				
		    delegate(GeneralResponse e){
				CrossPlayerScoreRankList o = e as CrossPlayerScoreRankList;
				_rankList = o.rankList;
				// The page count rounds up, e.g. 45 entries give 3 pages; an empty list gives 0.
				int total = (int)Mathf.Ceil((float)_rankList.Count / PAGE_COUNT);
				_summary = Summary.create(_rankList.Count, total, 1, PAGE_COUNT);
				_summary.setCurrentPage(1);
				// With no entries the label still shows a total of 1, and setPage(1) below then
				// does nothing because 1 exceeds the total of 0.
				if(_summary.getTotalPage() == 0){
					pageLbl.text = _summary.getCurrentPage() + "/1";
				}else{
					pageLbl.text = _summary.getCurrentPage() + "/" + _summary.getTotalPage();
				}
				
				setPage(1);
			}
		);
	}

	private void OnSwipe(SwipeEventHandler.SwipeDirection direction)
    {
        switch (direction)
        {
            case SwipeEventHandler.SwipeDirection.Left:
                // A left swipe goes forward and a right swipe goes back.
                this.OnNextBtn();
				break;
            case SwipeEventHandler.SwipeDirection.Right:
                this.OnPreBtn();
				break;
        }
    }
	
	private void OnPreBtn()
	{
		setPage(_summary.getCurrentPage() - 1);
	}

	private void OnNextBtn()
	{
		setPage(_summary.getCurrentPage() + 1);
	}

	private void setPage(int page)
	{
		// Out-of-range pages are ignored, so swiping past the first or last page does nothing.
		if((page >= 1) && (page <=_summary.getTotalPage())){
			_summary.setCurrentPage(page);
			pageLbl.text = _summary.getCurrentPage() + "/" + _summary.getTotalPage();
			
			Range range = _summary.getRange();
			
			
			int start = (int)range.start;
			int end = (int)range.end;
			int cellIndex = 0;
			// range.end is treated as inclusive; the cellIndex check caps filling at the size of
			// the cell pool.
			for(int i = start; i <= end; i ++)
			{
				if(cellIndex < _cells.Count)
				{
					_cells[cellIndex].SetData(_rankList[i]);
					cellIndex ++;
				}
			}

			// Cells left over on a short last page are hidden, e.g. 5 entries fill 5 cells and
			// hide the other 15.
			for(; cellIndex < _cells.Count; cellIndex ++)
			{
				_cells[cellIndex].Hide();
			}
			

			// Resets the scroll to the top for the new page.
			scrollBar.scrollValue = 0;
			rinkingGroup.Reposition();
		}
	}

	void OnClose()
	{
		NGUITools.SetActiveSelf(this.gameObject , false);
	}
}
