/*
 * Shows a paged list of guilds fetched from GuildModel in a fixed pool of 20 GuildDiplomacyCell
 * children built once in Awake. Show and the previous and next buttons set _currPage and then ask
 * GuildModel.GetAllGuild for that page. Each reply arrives in OnGetAllGuild, which fills cells in
 * list order, hides the rest and updates the page label. _currPage is the only paging state kept
 * here, and it changes before the request is sent.
 */
using UnityEngine;
using System.Collections.Generic;
using com.obrevel.xy.modules.guild.dto;

public class FindAllyGuildContent : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;

    public UIGrid guildGroup;

    public UILabel pagelbl;

    /// <summary>
    /// Spawned once in Awake. If it is null, AddGuildItem logs and adds nothing, so _cells stays
    /// empty and no guild is ever shown.
    /// </summary>
    private GameObject guildDiplomacyCellPrefab;

    private List<GuildDiplomacyCell> _cells;

    private int _currPage;

    void Start()
    {

    }

    void Update()
    {

    }

    private void Awake()
    {
        guildDiplomacyCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabGuildContent/Cell/GuildDiplomacyCell") as GameObject;
        _cells = new List<GuildDiplomacyCell>();
        // Twenty calls give twenty cells, which is the most entries one reply can show.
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
    }

    public void Show()
    {
        NGUITools.SetActiveSelf(gameObject, true);
        _currPage = 1;
        // The list always opens at page 1. The reply comes back through OnGetAllGuild.
        GuildModel.Instance.GetAllGuild(_currPage, OnGetAllGuild);
    }

    private void OnGetAllGuild(GuildListDto dto)
    {
        int i = 0;
        // Entries beyond the 20 pooled cells are not shown.
        for (; i < dto.list.Count; i++)
        {
            if (i < _cells.Count)
            {
                _cells[i].SetData(dto.list[i]);
            }
        }
        // i carries on from the end of the list, so only cells past the reply's length are hidden.
        // An empty list hides all 20.
        for (; i < _cells.Count; i++)
        {
            _cells[i].Hide();
        }
        guildGroup.Reposition();
        // The label uses the page numbers sent by the server, not _currPage.
        pagelbl.text = dto.pageIndex + "/" + dto.pageCount;
        // Moves the scroll view back to its start, so a new page does not open scrolled partway.
        draggablePanel.ResetPosition();
    }

    private void AddGuildItem()
    {
        GameObject prefab = guildDiplomacyCellPrefab;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject go = NGUITools.AddChild(guildGroup.gameObject, prefab);
        GuildDiplomacyCell cell = go.GetComponent<GuildDiplomacyCell>();
        _cells.Add(cell);
        cell.Hide();
        guildGroup.Reposition();
    }

    private void OnPreBtn()
    {
        // Page 1 is the floor. From page 2 this requests page 1, and from page 1 it does nothing.
        if (_currPage - 1 > 0)
        {
            _currPage--;
            GuildModel.Instance.GetAllGuild(_currPage, OnGetAllGuild);
        }
    }

    private void OnNextBtn()
    {
        // The upper bound comes from the model's page count, which may lag behind this reply.
        if (_currPage + 1 <= GuildModel.Instance.GetPageCount())
        {
            _currPage++;
            GuildModel.Instance.GetAllGuild(_currPage, OnGetAllGuild);
        }
    }

    private void OnClose()
    {
        NGUITools.SetActiveSelf(gameObject, false);
    }
}
