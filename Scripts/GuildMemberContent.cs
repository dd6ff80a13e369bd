/*
 * Shows the guild's members in pages on a fixed set of 20 reusable cells. InitView creates the
 * cells, subscribes to OnGuildPlayerChange and builds paging through InitPage. setPage fills cells
 * from GuildModel.getPlayers using the current sort type and hides the rest. CurrPage and SortType
 * are static, so the last page and sort survive closing and reopening the tab. Horizontal swipes
 * on any cell move one page; the sort handlers move selectEffect under the chosen header and
 * return to page 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;

public class GuildMemberContent : BaseTabContentView
{
    public UIPageGroup mPageGroup;
    public UIGrid container;
    public GameObject selectEffect;

    /// <summary>
    /// Rows per page. InitView creates the same number of cells, 20, so one page fits the cells.
    /// </summary>
    private int PAGE_COUNT = 20;

    private GameObject memberCellPrefab;

    private Summary _summary;
    private List<GuildMemberCell> _cells;
    private int _currPage;
    private static int CurrPage = 1;

    private static int SortType;
    /// <summary>
    /// Loads the cell prefab once; AddMemberItem clones it for every cell.
    /// </summary>
    void Awake()
    {
        memberCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabGuildContent/Cell/GuildMemberCell") as GameObject;
    }

    void Start()
    {
    }

    public override void InitView(string tabType)
    {

        // SortType 0 means it was never set, so the first open sorts by type 2. The x offsets
        // below place selectEffect for sort types 1 to 4 and match those used by the sort
        // handlers.
        if (SortType == 0)
        {
            SortType = 2;
        }

        if (SortType == 1)
        {
            selectEffect.transform.localPosition = new Vector3(-193, selectEffect.transform.localPosition.y, selectEffect.transform.localPosition.z); 
        }
        else if (SortType == 2)
        {
            selectEffect.transform.localPosition = new Vector3(-100, selectEffect.transform.localPosition.y, selectEffect.transform.localPosition.z);
        }
        else if (SortType == 3)
        {
            selectEffect.transform.localPosition = new Vector3(0, selectEffect.transform.localPosition.y, selectEffect.transform.localPosition.z);
        }
        else if (SortType == 4)
        {
            selectEffect.transform.localPosition = new Vector3(112, selectEffect.transform.localPosition.y, selectEffect.transform.localPosition.z);
        }

        _cells = new List<GuildMemberCell>();

        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();

        GuildModel.Instance.OnGuildPlayerChange += OnGuildPlayerChange;
        InitPage();
    }

    /// <summary>
    /// Adds one hidden cell under the container, with a horizontal swipe handler (minimum distance
    /// 20) routed to OnSwipe. If the prefab is missing, nothing is added.
    /// </summary>
    private void AddMemberItem()
    {
        GameObject prefab = memberCellPrefab;

        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return;
        }
        var go = NGUITools.AddChild(container.gameObject, prefab);
        GuildMemberCell cell = go.GetComponent<GuildMemberCell>();

        SwipeEventHandler swipe = cell.gameObject.AddComponent<SwipeEventHandler>();
        swipe._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
        swipe._methodName = string.Empty;
        swipe._minDistance = 20;
        swipe._target = null;
        swipe.onSwipe = OnSwipe;

        _cells.Add(cell);
        cell.Hide();
        container.Reposition();
    }

    /// <summary>
    /// A left swipe asks for the next page and a right swipe for the previous one. setPage ignores
    /// pages outside 1 to the total, so swiping past either end does nothing.
    /// </summary>
    private void OnSwipe(SwipeEventHandler.SwipeDirection direction)
    {
        switch (direction)
        {
            case SwipeEventHandler.SwipeDirection.Left:
                setPage(_summary.getCurrentPage() + 1);
                break;

            case SwipeEventHandler.SwipeDirection.Right:
                setPage(_summary.getCurrentPage() - 1);
                break;
        }
    }

    private void OnGuildPlayerChange()
    {
        InitPage();
    }

    /// <summary>
    /// Page count is the member count divided by 20, rounded up: 45 members give ceil(2.25) = 3
    /// pages. The page group only gains pages here, never loses them. A stored CurrPage outside the
    /// new range falls back to 1.
    /// </summary>
    private void InitPage()
    {
        List<GuildPlayerDto> players = GuildModel.Instance.getPlayers(0);
        int pageCount = (int)Math.Ceiling((double)((double)players.Count / (double)this.PAGE_COUNT));
        _summary = Summary.create(players.Count, pageCount, 1, this.PAGE_COUNT);
        _summary.setCurrentPage(1);

        while (mPageGroup.GetPageCount() < pageCount)
        {
            mPageGroup.AddPage();
        }

        mPageGroup.RefreshLayoutEx();

        if (CurrPage < 1 || CurrPage > _summary.getTotalPage())
            CurrPage = 1;

        setPage(CurrPage);
    }

    private void setPage(int page)
    {
        if (page >= 1 && page <= _summary.getTotalPage())
        {
            CurrPage = page;
            _summary.setCurrentPage(page);
            // The page group index is zero-based, hence the page minus 1.
            mPageGroup.SetCurrentPage(_summary.getCurrentPage() - 1);


            Range range = _summary.getRange();
            int _start = (int)range.start;
            int _end = (int)range.end;

            // Fills cells in order from the range start to its end inclusive, stopping at the cell
            // count. Every cell left over is then hidden.
            List<GuildPlayerDto> players = GuildModel.Instance.getPlayers(SortType);
            int k = 0;
            for (int i = _start; i <= _end; ++i)
            {
                if (k < _cells.Count)
                {
                    _cells[k].setData(players[i]);
                    k = k + 1;
                }
            }

            for (; k < _cells.Count; ++k)
            {
                _cells[k].Hide();
            }
            container.Reposition();
        }
    }

    /// <summary>
    /// Each sort handler returns early when its sort is already active. Otherwise it stores the
    /// type, moves selectEffect to that header and shows page 1.
    /// </summary>
    private void OnSortLv()
    {
        if (SortType == 1)
            return;

        SortType = 1;

        selectEffect.transform.localPosition = new Vector3(-193, selectEffect.transform.localPosition.y, selectEffect.transform.localPosition.z); 
        CurrPage = 1;
        setPage(CurrPage);
    }

    private void OnSortPosition()
    {
        if (SortType == 2)
            return;

        SortType = 2;
        selectEffect.transform.localPosition = new Vector3(-100, selectEffect.transform.localPosition.y, selectEffect.transform.localPosition.z);
        CurrPage = 1;
        setPage(CurrPage);
    }

    private void OnSortWeekContribution()
    {
        if (SortType == 3)
            return;

        SortType = 3;
        selectEffect.transform.localPosition = new Vector3(0, selectEffect.transform.localPosition.y, selectEffect.transform.localPosition.z);
        CurrPage = 1;
        setPage(CurrPage);
    }

    private void OnSortLastLoginTime()
    {
        if (SortType == 4)
            return;

        SortType = 4;
        selectEffect.transform.localPosition = new Vector3(112, selectEffect.transform.localPosition.y, selectEffect.transform.localPosition.z);
        CurrPage = 1;
        setPage(CurrPage);
    }

    /// <summary>
    /// Unsubscribes before destroying, so player changes no longer call InitPage on this view.
    /// </summary>
    public override void Destroy()
    {
        GuildModel.Instance.OnGuildPlayerChange -= OnGuildPlayerChange;
        NGUITools.Destroy(gameObject);
    }

    private void OnShowHelp()
    {
        AppUtils.ShowHelpWindow(17);
    }
}
