/*
 * Fills a grid of reusable player rank rows from the server's player ranking. Show requests the
 * list and writes each entry through AddCell into an existing cell or a newly created one, then
 * hides cells left over from a longer earlier list. If the final entry is the local player, it
 * goes into the separate myRankCell instead of the grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules;

	public class GuildBattlePlayerRankController : MonoBehaviour
	{
		public UIGrid rankGroup;
		
		public GuildBattlePlayerRankCell myRankCell;
		
		private List<GuildBattlePlayerRankCell> _cells;
		
		private GameObject cellPrefab;
		
		public GuildBattlePlayerRankController ()
		{
			
		}
		void Awake()
		{
			// Loaded once in Awake. If it is null, AddCell logs a message and creates no new rows.
			cellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/GuildModulePrefab/GuildBattlePlayerRankCell") as GameObject;
			_cells = new List<GuildBattlePlayerRankCell>();
		}
		
		public void Show()
		{
			
			ServiceRequestAction.requestServer(GuildBattleService.playerRankList(),"玩家排行",delegate(GeneralResponse e) {
				// myRankCell is hidden first and shown again only when the last entry belongs to
				// this player.
				myRankCell.Hide();
				DataList dataList = e as DataList;
				if(dataList ==null)
				{
					return;
				}
				int i = 0;
				for(; i < dataList.items.Count; ++i)
				{
					PlayerGuildBattleInfoDto dto = dataList.items[i] as PlayerGuildBattleInfoDto;
					if(dto!=null){
						// Only the last entry is compared with the player id. A match stops the
						// loop before i advances, so that cell is hidden by the next loop. For
						// example, 11 items ending with the player fill cells 0–9, and hiding
						// starts at i=10.
						if(i == dataList.items.Count-1)
						{
							if(dto.playerId == PlayerModel.Instance.GetPlayerId()){
								myRankCell.SetData(dto);
								break;
							}else{
								AddCell(dto,i);
							}
						}else{
							AddCell(dto,i);
						}
					}
				}
				// i carries on from the fill loop, so every cached cell past the filled ones is
				// hidden. With 5 items and 8 cached cells, cells 5–7 are hidden.
				for(;i < _cells.Count; ++i)
				{
					_cells[i].Hide();
					rankGroup.Reposition();
				}
			
			});
		}
		private void AddCell(PlayerGuildBattleInfoDto dto,int index)
		{
			// Reuses the cell cached at this position when there is one; otherwise a new child is
			// created under the grid and cached.
			if(index < _cells.Count)
			{
				_cells[index].SetData(dto);
			}else{
				if(cellPrefab == null){
					GameDebuger.Log("prefab == null",true);
					return;
				}
				GameObject cellGo = NGUITools.AddChild(rankGroup.gameObject,cellPrefab) ;
				GuildBattlePlayerRankCell guildRankCell = cellGo.GetComponent<GuildBattlePlayerRankCell>();
				guildRankCell.SetData(dto);
				_cells.Add(guildRankCell);
				rankGroup.Reposition();
			}
		}
	}
