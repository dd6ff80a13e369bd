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
			p.activeProcessesTaken.Add(row.id);
			GiveItems(session, row.itemConfigId);
			return new SuccessResponse();
		}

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

		/// <summary>Gives the items of an ItemConfig row. The wealth items (XYVirtualItem ids: gold, silver, point, copper)
		/// change the role's wealth, told by the wealth notify; other items are counted in the role's rewards.</summary>
		void GiveItems(Session session, int itemConfigId)
		{
			com.obrevel.xy.modules.player.data.ItemConfig config = _tables.Row<com.obrevel.xy.modules.player.data.ItemConfig>(itemConfigId);
			if (config == null) return;
			for (int i = 0; i < config.itemId.Count; i++) GiveItem(session, config.itemId[i], config.itemCount[i], TRACE_ACTIVITY_REWARD);
		}

		void GiveItem(Session session, int itemId, int count, int traceTypeId)
		{
			PlayerState p = session.player;
			switch (itemId)
			{
				case com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_GOLD: p.gold += count; break;
				case com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_SLIVER: p.silver += count; break;
				case com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_POINT: p.point += count; break;
				case com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_COPPER: p.copper += count; break;
				default:
					int had;
					p.rewardItems.TryGetValue(itemId, out had);
					p.rewardItems[itemId] = had + count;
					return;
			}
			session.notifies.Add(Wealth(p, traceTypeId));
		}
	}
}
