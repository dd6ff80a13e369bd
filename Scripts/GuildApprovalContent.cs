/*
 * Shows the guild's pending join requests five at a time. GuildApprovalContent builds a fixed pool
 * of five GuildMemberApprovalCell rows, splits the model's request list into pages with Summary
 * and a UIPageGroup, and fills the rows for the current page. Each row's agree or refuse button
 * sends its decision to GuildModel, and the refuse-all button asks the model to refuse every
 * request. Each of these passes the content's InitPage as the callback. InitView must run first,
 * because it creates the row pool, sets page 1 and subscribes to the model's change event; Destroy
 * removes that subscription.
 */
using com.obrevel.xy.modules.guild.dto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildMemberApprovalCell : MonoBehaviour
{
    public UILabel namelbl;
    public UILabel lvlbl;
    private GuildApprovalPlayerDto _playerDto;
    private GuildApprovalContent _parent;

    public void setData(GuildApprovalPlayerDto playerDto, GuildApprovalContent parent)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        _playerDto = playerDto;
        _parent = parent;
        namelbl.text = playerDto.nickName;
        lvlbl.text = playerDto.grade.ToString();
    }

    public void Hide()
    {
        NGUITools.SetActiveSelf(gameObject, false);
    }

    /// <summary>
    /// Answers for the player stored by setData, so setData must have run first. Passing
    /// _parent.InitPage lets the model hand back a request list from which the page is rebuilt.
    /// </summary>
    private void OnAgreeBtn()
    {
        GuildModel.Instance.approval(true, _playerDto.playerId, _parent.InitPage);
    }

    private void OnRefuseBtn()
    {
        GuildModel.Instance.approval(false, _playerDto.playerId, _parent.InitPage);
    }
}

public class GuildApprovalContent : BaseTabContentView
{
    /// <summary>
    /// Rows per page. It matches the five AddMemberItem calls in InitView, so each row of the pool
    /// maps to one slot on a page.
    /// </summary>
    private int PAGE_COUNT = 5;
    public UIPageGroup mPageGroup;
    public UIGrid container;
    public UIButton allRefuseBtn;
    private GameObject approvalCellPrefab;
    private Summary _summary;
    private List<GuildMemberApprovalCell> _cells;
    /// <summary>
    /// One-based page number that survives InitPage calls, so a refresh stays on the viewer's page
    /// while that page is still in range.
    /// </summary>
    private int _currPage;

    void Awake()
    {
        approvalCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabGuildContent/Cell/GuildMemberApprovalCell") as GameObject;
    }

    void Start()
    {

    }

    public override void InitView(string tabType)
    {
        // Builds the five-row pool, one row per PAGE_COUNT slot. Each row starts hidden until
        // setPage fills it.
        _cells = new List<GuildMemberApprovalCell>();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        AddMemberItem();
        _currPage = 1;
        GuildModel.Instance.OnGuildApprovalPlayerChange += OnGuildApprovalPlayerChange;
        InitPage(GuildModel.Instance.getApprovalPlayers());
    }

    void OnGuildApprovalPlayerChange()
    {
        InitPage(GuildModel.Instance.getApprovalPlayers());
    }

    public void InitPage(List<GuildApprovalPlayerDto> players)
    {
        // Example: 12 requests with PAGE_COUNT 5 give ceil(12 / 5.0) = 3 pages, and 0 requests
        // give 0 pages. The casts to double avoid integer division, which would give 2 instead of
        // 3.
        int pageCount = (int)Math.Ceiling((double)players.Count / (double)PAGE_COUNT);
        _summary = Summary.create(players.Count, pageCount, 1, PAGE_COUNT);
        if (_currPage > _summary.getTotal() || _currPage < 0)
        {
            _currPage = 1;
        }
        _summary.setCurrentPage(_currPage);
        // When fewer pages are needed, the group is cleared. The loop then adds pages until
        // GetPageCount equals pageCount; with 4 pages shown and 2 needed, the group ends with 2.
        if (mPageGroup.GetPageCount() > pageCount)
        {
            mPageGroup.ClearPage();
        }
        while (mPageGroup.GetPageCount() < pageCount)
        {
            mPageGroup.AddPage();
        }
        mPageGroup.RefreshLayoutEx();
        setPage(_currPage);
    }

    void OnAllAgreeBtn()
    {

    }

    void OnAllRefuseBtn()
    {
        GuildModel.Instance.refuseAll(InitPage);
    }

    private void AddMemberItem()
    {
        GameObject prefab = approvalCellPrefab;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject itemGO = NGUITools.AddChild(container.gameObject, prefab);
        GuildMemberApprovalCell temp = itemGO.GetComponent<GuildMemberApprovalCell>();
        _cells.Add(temp);
        temp.Hide();
        container.Reposition();
    }

    /// <summary>
    /// Swiping left moves to the next page and swiping right to the previous one. setPage ignores a
    /// page outside 1 to the page total, so swiping past either end changes nothing.
    /// </summary>
    void OnSwipe(SwipeEventHandler.SwipeDirection direction)
    {
        switch (direction)
        {
            case SwipeEventHandler.SwipeDirection.Left:
                setPage(_summary.getCurrentPage() + 1);
                break;

            case SwipeEventHandler.SwipeDirection.Right:
                setPage(_summary.getCurrentPage() - 1);
                break;

            default:
                break;
        };
    }

    private void setPage(int page)
    {
        // With no requests, every row and the refuse-all button are hidden, whatever page was
        // asked for.
        if (GuildModel.Instance.getApprovalPlayers().Count == 0)
        {
            for (int i = 0; i < _cells.Count; i++)
            {
                _cells[i].Hide();
            }
            NGUITools.SetActiveSelf(allRefuseBtn.gameObject, false);
            return;
        }
        NGUITools.SetActiveSelf(allRefuseBtn.gameObject, true);

        if (page >= 1 && page <= _summary.getTotalPage())
        {
            _summary.setCurrentPage(page);
            // The page group counts from zero while Summary counts from one, hence the minus one.
            mPageGroup.SetCurrentPage(_summary.getCurrentPage() - 1);
            Range range = _summary.getRange();
            int start = (int)range.start;
            int end = (int)range.end;
            List<GuildApprovalPlayerDto> players = GuildModel.Instance.getApprovalPlayers();

            int index = 0;

            // The range end is inclusive. Rows beyond the pool are skipped by the index check, and
            // any rows left over are hidden below, so a last page holding 2 requests shows 2 rows
            // and hides 3.
            for (int i = start; i <= end; i++)
            {
                if (index < _cells.Count)
                {
                    _cells[index].setData(players[i], this);
                    index++;
                }
            }
            for (; index < _cells.Count; index++)
            {
                _cells[index].Hide();
            }
            container.Reposition();
        }
    }

    public override void Destroy()
    {
        // Removes the handler added in InitView, so the model no longer calls into this view once
        // its GameObject is destroyed.
        GuildModel.Instance.OnGuildApprovalPlayerChange -= OnGuildApprovalPlayerChange;
        NGUITools.Destroy(gameObject);
    }
}
