/*
 * Lists the guilds asking to ally with the player's guild, twenty per page, with paging buttons
 * and a page label. Awake builds a fixed pool of cells. Show reads the pending list from
 * GuildModel and fills page one, and setPage copies one page into the pool and hides the unused
 * cells. After a cell approves or refuses, removeApprovalAlliance drops the entry and rebuilds the
 * list from page one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;

public class ApprovalAlliancesContent : MonoBehaviour
{
    public UIDraggablePanel draggablePanel;

    public UIGrid guildGroup;

    public UILabel pagelbl;

    private GameObject cellPrefab;

    private int PAGE_COUNT = 20;

    private List<SimpleGuildDto> _approvalAlliances;

    private List<GuildApprovalAllianceCell> _cells;

    private int _currPage;

    private Summary _summary;

    private GuildDiplomacyContent _parents;

    private void Awake()
    {
        cellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabGuildContent/Cell/GuildApprovalAllianceCell") as GameObject;
        _cells = new List<GuildApprovalAllianceCell>();
        // These twenty calls make one cell per slot of a full PAGE_COUNT page. If the prefab
        // failed to load, each call returns early and the pool stays empty.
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

    public void Show(GuildDiplomacyContent parents)
    {
        NGUITools.SetActiveSelf(gameObject, true);
        _parents = parents;
        _approvalAlliances = GuildModel.Instance.getMyGuildInfo().approvalAlliances;
        if (_approvalAlliances == null)
        {
            _approvalAlliances = new List<SimpleGuildDto>();
        }
        // For example, 25 requests give ceil(25/20.0) = 2 pages, and no requests give 0 pages.
        int totalPage = (int)Math.Ceiling(_approvalAlliances.Count / (double)PAGE_COUNT);
        _summary = Summary.create(_approvalAlliances.Count, totalPage, 1, PAGE_COUNT);
        _summary.setCurrentPage(1);
        // Zero pages still shows "1/1", so the label never reads "1/0".
        if (_summary.getTotalPage() == 0)
            pagelbl.text = _summary.getCurrentPage() + "/1";
        else
            pagelbl.text = _summary.getCurrentPage() + "/" + _summary.getTotalPage();
        // With no entries, setPage(1) would be rejected by its range check, so the cells are
        // hidden here instead.
        if (_approvalAlliances.Count > 0)
            setPage(1);
        else
        {
            for (int i = 0; i < _cells.Count; i++)
            {
                _cells[i].Hide();
            }
            guildGroup.Reposition();
        }
    }

    private void AddGuildItem()
    {
        GameObject prefab = cellPrefab;
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }
        GameObject go = NGUITools.AddChild(guildGroup.gameObject, prefab);
        GuildApprovalAllianceCell cell = go.GetComponent<GuildApprovalAllianceCell>();
        _cells.Add(cell);
        cell.Hide();
        guildGroup.Reposition();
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
        // Out-of-range pages are ignored, so the previous button on page 1 and the next button on
        // the last page do nothing.
        if (page >= 1 && page <= _summary.getTotalPage())
        {
            _summary.setCurrentPage(page);
            pagelbl.text = _summary.getCurrentPage() + "/" + _summary.getTotalPage();
            Range range = _summary.getRange();
            int start = (int)range.start;
            int end = (int)range.end;
            int i = 0;
            // The loop treats end as inclusive. The i guard stops filling once every pooled cell
            // is used, however wide the range.
            for (int j = start; j <= end; j++)
            {
                if (i < _cells.Count)
                {
                    _cells[i].SetData(_approvalAlliances[j], this);
                    i++;
                }
            }
            // Cells left over on a short last page are hidden; for example, 25 entries put 5 on
            // page 2 and hide the other 15 cells.
            for (; i < _cells.Count; i++)
            {
                _cells[i].Hide();
            }
            guildGroup.Reposition();
        }
    }

    public void removeApprovalAlliance(com.obrevel.xy.modules.guild.dto.SimpleGuildDto dto)
    {
        GuildModel.Instance.remvoeApprovalAlliance(dto);
        // Show resets to page 1, so the player returns to the first page after each approval or
        // refusal.
        Show(_parents);
		_parents.SetApprovalAlliancesTipsGroup();
		if (_parents.findAllyGuildButton != null)
		{
			// The find button's collider is turned off once the alliance limit is reached, so it
			// can't be clicked.
			_parents.findAllyGuildButton.GetComponentInChildren<BoxCollider>().enabled = !GuildModel.Instance.isAllianceFull();
		}
    }

    private void OnClose()
    {
        NGUITools.SetActiveSelf(gameObject, false);
    }
}
