/*
 * Shows one page of the guild ranking in a fixed pool of twenty cells, fetching pages through
 * GuildModel and refilling the cells in its callback. Start builds the cells and requests page 1.
 * A horizontal swipe on any cell moves _currPage by one, kept between 1 and the model's page
 * count, and requests that page. OnGetAllGuild writes the returned entries into the leading cells,
 * hides the rest and syncs the page indicator and scroll position.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildRankController : MonoBehaviour {
	public UIPageGroup mPageGroup;
	public UIGrid guildContainer;
	public UIDraggablePanel draggablePanel;

	/// <summary>
	/// Loaded once in Awake, before Start builds cells from it; if it is null, AddGuildItem logs
	/// and adds no cell.
	/// </summary>
	private GameObject guildCellPrefab;
	private List<GuildCellEx> _cells;

	/// <summary>
	/// 1-based page number sent to GuildModel; OnGetAllGuild subtracts one for the page indicator.
	/// </summary>
	private int _currPage;

	void Awake() {
		this.guildCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/GuildModulePrefab/GuildCellEx") as GameObject;
	}

	void Start () {
		this._cells = new List<GuildCellEx>();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this.AddGuildItem();
		this._currPage = 1;
		GuildModel.Instance.GetAllGuild(_currPage, OnGetAllGuild);
	}

	private void OnGetAllGuild(com.obrevel.xy.modules.guild.dto.GuildListDto dto) {
		int i = 0;
		// Entries past the last cell are dropped: 25 entries fill cells 0-19, while 12 entries
		// fill cells 0-11 and the next loop hides cells 12-19.
		for (i = 0; i < dto.list.Count; i++) {
			if(i < _cells.Count) {
				_cells[i].SetData(dto.list[i]);
			}
		}

		for(;i < _cells.Count; i++) {
			_cells[i].Hide();
		}
		
		this.guildContainer.Reposition();
		// This loop only adds pages, so a later, smaller pageCount leaves the extra pages in
		// place.
		while(this.mPageGroup.GetPageCount() < dto.pageCount) {
			this.mPageGroup.AddPage();
		}
		
		this.mPageGroup.RefreshLayoutEx();
		this.mPageGroup.SetCurrentPage(dto.pageIndex - 1);
		this.draggablePanel.ResetPosition();
	}

	private void AddGuildItem() {
		GameObject go = this.guildCellPrefab;
		if(go == null) {
			GameDebuger.Log("prefab == null", true);
			return;
		}
		GameObject obj = NGUITools.AddChild(this.guildContainer.gameObject, go);
		GuildCellEx cell = obj.GetComponent<GuildCellEx>();
		// Each cell gets its own swipe handler reporting to OnSwipe, so a swipe on any cell pages
		// the whole list.
		SwipeEventHandler swipe = cell.gameObject.AddComponent<SwipeEventHandler>();
		swipe._validDirections = SwipeEventHandler.SwipeDirection.Horizontal;
		swipe._methodName = string.Empty;
		swipe._minDistance = 20;
		swipe._target = null;
		swipe.onSwipe = this.OnSwipe;
		this._cells.Add(cell);
		cell.Hide();
		this.guildContainer.Reposition();
	}

	private void OnSwipe(SwipeEventHandler.SwipeDirection direction) {
		// Left moves forward, up to the model's page count; Right moves back, stopping at page 1;
		// other directions do nothing.
		switch(direction) {
			case SwipeEventHandler.SwipeDirection.Left:
				if(_currPage + 1 <= GuildModel.Instance.GetPageCount()) {
					_currPage++;
					GuildModel.Instance.GetAllGuild(_currPage, OnGetAllGuild);
				}
				break;
			case SwipeEventHandler.SwipeDirection.Right:
				if(_currPage - 1 > 0) {
					_currPage--;
					GuildModel.Instance.GetAllGuild(_currPage, OnGetAllGuild);
				}
				break;
		}
	}

	private void OnClose() {
		ProxyGuildModule.CloseRank();
	}
}
