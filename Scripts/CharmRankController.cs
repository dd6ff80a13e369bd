/*
 * Shows a charm ranking list in pages of 20, using a fixed pool of 20 row cells built in Awake.
 * Open limits the list to showPlayerCount, builds a Summary for the page count and shows page 1.
 * setPage then refills the pooled cells from the item list and hides the unused ones. Swipes on a
 * row and the previous/next buttons each move one page, and pages outside 1 to the total page
 * count are ignored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.player.dto;

public class CharmRankController : MonoBehaviour
{
    public UIGrid rankGroup;
    public UILabel pageLbl;
    public UIScrollBar scrollBar;
    /// <summary>
    /// Rows per page. It matches the number of cells created in Awake, so a page never needs more
    /// cells than exist.
    /// </summary>
    private int PAGE_COUNT = 20;
    private List<object> items;
    private List<CharmRankCell> _cells;
    private Summary _summary;
    private GameObject mCharmRankCell;

    void Awake()
    {
        // The prefab is spawned once and used as the template for every row added below.
        mCharmRankCell = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/PresentModule/CharmRankCell") as GameObject;
        _cells = new List<CharmRankCell>();
        // Twenty calls build the fixed pool, and each new cell starts hidden with a swipe handler
        // attached.
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
        this.AddCharmRankCell();
    }

    public void Open(DataList list, int showPlayerCount)
    {
        this.items = list.items;
        // Example: 45 items with showPlayerCount 30 give playerCount 30 and Ceiling(30 / 20) = 2
        // pages. An empty list gives 0 pages.
        int playerCount = items.Count > showPlayerCount ? showPlayerCount : items.Count;
        int page_cout = (int)Math.Ceiling((double)playerCount / (double)PAGE_COUNT);
        this._summary = Summary.create(playerCount, page_cout, 1, PAGE_COUNT);
        this._summary.setCurrentPage(1);
        // With zero pages the label reads "/1" instead of "/0". setPage(1) then rejects page 1
        // because it exceeds the total, so the cells are left as they were.
        if (this._summary.getTotalPage() == 0)
            this.pageLbl.text = this._summary.getCurrentPage() + "/1";
        else
            this.pageLbl.text = this._summary.getCurrentPage() + "/" + this._summary.getTotalPage();

        this.setPage(1);
    }

    void AddCharmRankCell()
    {
        GameObject prefab = mCharmRankCell;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }

        GameObject tmp = NGUITools.AddChild(this.rankGroup.gameObject, prefab);
        CharmRankCell item = tmp.GetComponent<CharmRankCell>();
        // Each row gets a horizontal swipe detector with a minimum distance of 20 that reports
        // directly to OnSwipe.
        SwipeEventHandler swipe = item.gameObject.AddComponent<SwipeEventHandler>();
        swipe._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
        swipe._methodName = string.Empty;
        swipe._minDistance = 20.0f;
        swipe._target = null;
        swipe.onSwipe = OnSwipe;
        _cells.Add(item);
        item.Hide();
        rankGroup.Reposition();
    }

    /// <summary>
    /// This overload adds a visible, filled row that is not stored in _cells, so setPage never
    /// refills or hides it.
    /// </summary>
    void AddCharmRankCell(int rank, ShortXYPlayerDto player)
    {
        GameObject prefab = mCharmRankCell;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }

        GameObject tmp = NGUITools.AddChild(this.rankGroup.gameObject, prefab);
        CharmRankCell item = tmp.GetComponent<CharmRankCell>();
        item.SetData(rank, player);
        rankGroup.Reposition();
    }

    void OnShowRankReward()
    {
        ProxyCharmModule.Close();
        ProxyOperatingActivitiesModule.OpenCharm();
    }

    void OnSwipe(SwipeEventHandler.SwipeDirection direction)
    {
        // Swiping left moves forward a page and swiping right moves back; other directions are
        // ignored.
        switch (direction)
        {
            case SwipeEventHandler.SwipeDirection.Left:
                this.OnNextBtn();
                break;
            case SwipeEventHandler.SwipeDirection.Right:
                this.OnPreBtn();
                break;
        }
    }

    void OnPreBtn()
    {
        this.setPage(this._summary.getCurrentPage() - 1);
    }

    void OnNextBtn()
    {
        this.setPage(this._summary.getCurrentPage() + 1);
    }

    void setPage(int page)
    {
        // Out-of-range pages are dropped silently, which also stops OnPreBtn on page 1 and
        // OnNextBtn on the last page.
        if (page >= 1 && page <= this._summary.getTotalPage())
        {
            this._summary.setCurrentPage(page);
            this.pageLbl.text = this._summary.getCurrentPage() + "/" + this._summary.getTotalPage();
            Range range = this._summary.getRange();
            int range_start = (int)range.start;
            int range_end = (int)range.end;
            int cellCount = 0;
            // The range bounds are used as inclusive indexes into items, and each row shows i + 1
            // as its rank. The cellCount check keeps a range longer than the pool from running
            // past _cells.
            for (int i = range_start; i <= range_end; i++)
            {
                if (cellCount < _cells.Count)
                {
                    _cells[cellCount].SetData(i + 1, items[i] as ShortXYPlayerDto);
                    cellCount++;
                }
            }
            // Cells after the filled ones are hidden, which matters on a short last page.
            for (; cellCount < _cells.Count; cellCount++)
            {
                _cells[cellCount].Hide();
            }
            // After the visible set changes, the scroll bar returns to the top and the grid is
            // laid out again.
            scrollBar.scrollValue = 0;
            rankGroup.Reposition();
        }
    }

    void OnClose()
    {
        ProxyCharmModule.Close();
    }
}
