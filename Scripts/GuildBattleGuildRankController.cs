using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules;

	/// <summary>
	/// Guild tab of the guild battle ranking: the guilds in server order, ranked from 1.
	/// </summary>
	public class GuildBattleGuildRankController : MonoBehaviour
	{
		public UIGrid rankGroup;
		
		private List<GuildBattleRankCell> _cells;
		
		private GameObject cellPrefab;
		
		void Awake()
		{
			cellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/GuildModulePrefab/GuildBattleRankCell") as GameObject;
			_cells = new List<GuildBattleRankCell>();
		}
		
		/// <summary>
		/// Rebuilds the ranking on every Show, reusing the cells by index and hiding the ones left
		/// over from a longer earlier list.
		/// </summary>
		public void Show()
		{
			ServiceRequestAction.requestServer(GuildBattleService.guildRankList(),"帮会排行",delegate(GeneralResponse e) {
				DataList dataList = e as DataList;
				if(dataList == null)
				{
					return;
				}
				int count = 0;
				for(int i = 0; i < dataList.items.Count; ++i)
				{
					GuildBattleInfoDto dto = dataList.items[i] as GuildBattleInfoDto;
					if(dto != null)
					{
						AddCell(dto, count);
						++count;
					}
				}
				for(int i = count; i < _cells.Count; ++i)
				{
					_cells[i].Hide();
				}
				rankGroup.Reposition();
			});
		}
		
		private void AddCell(GuildBattleInfoDto dto, int index)
		{
			if(index < _cells.Count)
			{
				_cells[index].SetData(dto, index + 1);
				return;
			}
			if(cellPrefab == null)
			{
				GameDebuger.Log("prefab == null",true);
				return;
			}
			GameObject cellGo = NGUITools.AddChild(rankGroup.gameObject, cellPrefab);
			GuildBattleRankCell cell = cellGo.GetComponent<GuildBattleRankCell>();
			cell.SetData(dto, index + 1);
			_cells.Add(cell);
		}
	}
