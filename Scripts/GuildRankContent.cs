/*
 * Shows a server-paged list of guilds on 20 reusable cells. InitView creates the cells and
 * requests page 1 through GuildModel.GetAllGuild. OnGetAllGuild fills cells from the returned
 * list, hides the rest and syncs the page indicator. Horizontal swipes request the next or
 * previous page, bounded by 1 and GuildModel.GetPageCount.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.guild.dto;

public class GuildRankContent : BaseTabContentView
{
    public UIPageGroup mPageGroup;
    public UIGrid guildContainer;
    public UIDraggablePanel draggablePanel;

    private GameObject guildCellPrefab;

    private List<GuildCell> _cells;
    private int _currPage;
    void Awake()
    {
        guildCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabGuildContent/Cell/GuildCell") as GameObject;
    }

    void Start()
    {
    }

    public override void InitView(string tabType)
    {

        _cells = new List<GuildCell>();

        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();

        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();
        AddGuildItem();

        _currPage = 1;
        GuildModel.Instance.GetAllGuild(_currPage, OnGetAllGuild);
    }

    /// <summary>
    /// A list longer than the cell count shows only its first 20 entries. pageIndex from the reply
    /// is 1-based, while the page group is 0-based. The draggable panel is reset to its starting
    /// position for each page.
    /// </summary>
    void OnGetAllGuild(GuildListDto dto)
    {
        int i = 0;
        for (i = 0; i < dto.list.Count; ++i)
        {
            if (i < _cells.Count)
            {
                _cells[i].SetData(dto.list[i]);
            }
        }
        for (; i < _cells.Count; ++i)
        {
            _cells[i].Hide();
        }
        guildContainer.Reposition();

        while (mPageGroup.GetPageCount() < dto.pageCount)
        {
            mPageGroup.AddPage();
        }
        mPageGroup.RefreshLayoutEx();

        mPageGroup.SetCurrentPage(dto.pageIndex - 1);

        draggablePanel.ResetPosition();
    }

    /// <summary>
    /// Adds one hidden cell with a horizontal swipe handler (minimum distance 20) routed to
    /// OnSwipe. Nothing is added if the prefab failed to load.
    /// </summary>
    private void AddGuildItem()
    {
        GameObject prefab = guildCellPrefab;

        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return;
        }
        var go = NGUITools.AddChild(guildContainer.gameObject, prefab);
        var cell = go.GetComponent<GuildCell>();

        SwipeEventHandler swipe = cell.gameObject.AddComponent<SwipeEventHandler>();
        swipe._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
        swipe._methodName = string.Empty;
        swipe._minDistance = 20;
        swipe._target = null;
        swipe.onSwipe = OnSwipe;


        _cells.Add(cell);
        cell.Hide();
        guildContainer.Reposition();
    }

    /// <summary>
    /// _currPage changes when the request is made, before the reply arrives, so it tracks the
    /// requested page.
    /// </summary>
    private void OnSwipe(SwipeEventHandler.SwipeDirection direction)
    {
        switch (direction)
        {
            case SwipeEventHandler.SwipeDirection.Left:
                if (_currPage + 1 <= GuildModel.Instance.GetPageCount())
                {
                    _currPage++;
                    GuildModel.Instance.GetAllGuild(_currPage, OnGetAllGuild);
                }
                break;
            case SwipeEventHandler.SwipeDirection.Right:
                if (_currPage - 1 > 0 )
                {
                    _currPage--;
                    GuildModel.Instance.GetAllGuild(_currPage, OnGetAllGuild);
                }
                break;
        }
    }
}
