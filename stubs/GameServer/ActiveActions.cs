// Stand-in for the game server's handlers of ActiveService (daily activity; not the real server).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.active.data;
using com.obrevel.xy.modules.active.dto;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterActive()
		{
			_handlers["/active/info"] = ActiveInfo;
			_handlers["/active/receive"] = ActiveReceive;
		}

		/// <summary>info(): today's points, the events done and the boxes (ActiveProcess rows) with whether each was taken.</summary>
		GeneralResponse ActiveInfo(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PlayerActiveDto dto = new PlayerActiveDto();
			dto.point = p.activePoint;
			dto.activeEvents = new List<ActiveEventNotify>();
			foreach (KeyValuePair<int, int> done in p.activeEventCounts)
			{
				ActiveEvent row = _tables.Row<ActiveEvent>(done.Key);
				ActiveEventNotify n = new ActiveEventNotify();
				n.activeEventId = done.Key;
				n.count = done.Value;
				n.finish = row != null && done.Value >= row.count;
				dto.activeEvents.Add(n);
			}
			dto.activeProcesses = new List<ActiveProcessNotify>();
			foreach (ActiveProcess row in _tables.Rows<ActiveProcess>())
			{
				ActiveProcessNotify n = new ActiveProcessNotify();
				n.activeProcessId = row.id;
				n.received = p.activeProcessesTaken.Contains(row.id);
				dto.activeProcesses.Add(n);
			}
			return dto;
		}

		/// <summary>receive(activeProcessId): takes a box once, when today's points reach its needPoint.</summary>
		GeneralResponse ActiveReceive(Session session, List<object> args)
		{
			PlayerState p = session.player;
			ActiveProcess row = _tables.Row<ActiveProcess>(Convert.ToInt32(args[0]));
			if (row == null)
			{
				return Error("没有这个宝箱");
			}
			if (p.activeProcessesTaken.Contains(row.id))
			{
				return Error("已经领取过了");
			}
			if (p.activePoint < row.needPoint)
			{
				return Error("活跃度不足");
			}
			com.obrevel.xy.modules.player.data.ItemConfig config = _tables.Row<com.obrevel.xy.modules.player.data.ItemConfig>(row.itemConfigId);
			GeneralResponse full = config == null ? null : GiveItems(session, config.itemId, config.itemCount, TRACE_ACTIVITY_REWARD);
			if (full != null)
			{
				return full;
			}
			p.activeProcessesTaken.Add(row.id);
			return new SuccessResponse();
		}

		/// <summary>The ActiveEvent logic of a battle won against a monster of the field (ActiveController's guide case 7).</summary>
		const int ACTIVE_MONSTER_BATTLE = 7;

		/// <summary>Counts one doing of the active events of logicId; a finished event adds its points (pushed as ActiveEventNotify).</summary>
		void ActiveDone(Session session, int logicId)
		{
			PlayerState p = session.player;
			foreach (ActiveEvent row in _tables.Rows<ActiveEvent>())
			{
				if (row.logicId != logicId || p.grade < row.minGrade) continue;
				int count;
				p.activeEventCounts.TryGetValue(row.id, out count);
				if (count >= row.count) continue;
				p.activeEventCounts[row.id] = ++count;
				ActiveEventNotify n = new ActiveEventNotify();
				n.activeEventId = row.id;
				n.count = count;
				n.finish = count >= row.count;
				if (n.finish) p.activePoint += row.point;
				session.notifies.Add(n);
			}
		}

		/// <summary>The TraceType row (StaticData/TraceType.json) of wealth given as an activity's reward.</summary>
		const int TRACE_ACTIVITY_REWARD = 2301;

		/// <summary>Gives the items: the wealth items (XYVirtualItem ids: gold, silver, point, copper) change the role's wealth,
		/// told by the wealth notify; the others go into the bag. Null when given; the bag-full error (nothing given) when
		/// they do not all fit.</summary>
		GeneralResponse GiveItems(Session session, List<int> itemIds, List<int> itemCounts, int traceTypeId)
		{
			PlayerState p = session.player;
			List<cn.gecko.player.msg.PackItemDto> before = p.BagSnapshot();
			cn.gecko.player.msg.PackItemNotify bag = null;
			for (int i = 0; i < itemIds.Count; i++)
			{
				if (IsWealth(itemIds[i])) continue;
				cn.gecko.player.msg.PackItemNotify got = p.BagAdd(_tables, itemIds[i], itemCounts[i], traceTypeId, bag);
				if (got == null)
				{
					p.BagRestore(before);
					return Error("背包已满，请清理或者扩充背包");
				}
				bag = got;
			}
			if (bag != null) session.notifies.Add(bag);
			for (int i = 0; i < itemIds.Count; i++)
			{
				if (IsWealth(itemIds[i])) GiveItem(session, itemIds[i], itemCounts[i], traceTypeId);
			}
			return null;
		}

		static bool IsWealth(int itemId)
		{
			return itemId == com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_GOLD || itemId == com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_SLIVER
				|| itemId == com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_POINT || itemId == com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_COPPER;
		}

		/// <summary>Gives a wealth item (gold, silver, point, copper), told by the wealth notify.</summary>
		void GiveItem(Session session, int itemId, int count, int traceTypeId)
		{
			PlayerState p = session.player;
			switch (itemId)
			{
				case com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_GOLD: p.gold += count; break;
				case com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_SLIVER: p.silver += count; break;
				case com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_POINT: p.point += count; break;
				case com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_COPPER: p.copper += count; break;
				default: return;
			}
			session.notifies.Add(Wealth(p, traceTypeId));
		}
	}
}
