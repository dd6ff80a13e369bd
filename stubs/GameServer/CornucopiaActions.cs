// Stand-in for the game server's handlers of CornucopiaService (the cornucopia; not the real server).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.cornucopia.data;
using com.obrevel.xy.modules.cornucopia.dto;

namespace GameServer
{
	public partial class Actions
	{
		const int TRACE_CORNUCOPIA = 2304;

		void RegisterCornucopia()
		{
			_handlers["/cornucopia/meCornucopia"] = (s, a) => MeCornucopia(s.player);
			_handlers["/cornucopia/cornucopia"] = BuyCornucopia;
			_handlers["/cornucopia/reward"] = CornucopiaReward;
		}

		static int DaysEntered(PlayerState p)
		{
			return (int)(DateTime.UtcNow - p.Entered()).TotalDays;
		}

		/// <summary>meCornucopia(): the time since the role entered, and each cornucopia bought: the days run since, the
		/// rebate days (Cornucopia.daysID by days) due and those taken.</summary>
		PlayerCornucopiaDto MeCornucopia(PlayerState p)
		{
			PlayerCornucopiaDto dto = new PlayerCornucopiaDto();
			dto.createPLayerTimes = (long)(DateTime.UtcNow - p.Entered()).TotalMilliseconds;
			dto.bodyDto = new List<PlayerCornucopiaBodyDto>();
			foreach (KeyValuePair<int, int> bought in p.cornucopiaBoughtDay)
			{
				Cornucopia row = _tables.Row<Cornucopia>(bought.Key);
				PlayerCornucopiaBodyDto body = new PlayerCornucopiaBodyDto();
				body.id = bought.Key;
				body.activityDay = DaysEntered(p) - bought.Value;
				body.finishs = new List<int>(p.cornucopiaTaken[bought.Key]);
				body.rewards = new List<int>();
				for (int i = 0; i < row.daysID.Count; i++)
				{
					if (row.days[i] <= body.activityDay && !body.finishs.Contains(row.daysID[i])) body.rewards.Add(row.daysID[i]);
				}
				dto.bodyDto.Add(body);
			}
			return dto;
		}

		/// <summary>cornucopia(id): buys that cornucopia once, for its putGold.</summary>
		GeneralResponse BuyCornucopia(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Cornucopia row = _tables.Row<Cornucopia>(Convert.ToInt32(args[0]));
			if (row == null)
			{
				return Error("没有这个聚宝盆");
			}
			if (p.cornucopiaBoughtDay.ContainsKey(row.id))
			{
				return Error("已经聚宝了");
			}
			if (p.gold < row.putGold)
			{
				return Error("元宝不足");
			}
			p.gold -= row.putGold;
			p.cornucopiaBoughtDay[row.id] = DaysEntered(p);
			p.cornucopiaTaken[row.id] = new HashSet<int>();
			session.notifies.Add(Wealth(p, TRACE_CORNUCOPIA));
			return new SuccessResponse();
		}

		/// <summary>reward(id, dayId): takes a due rebate day of a cornucopia bought, once.</summary>
		GeneralResponse CornucopiaReward(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int id = Convert.ToInt32(args[0]);
			int dayId = Convert.ToInt32(args[1]);
			PlayerCornucopiaBodyDto body = MeCornucopia(p).bodyDto.Find(b => b.id == id);
			if (body == null)
			{
				return Error("还没有聚宝");
			}
			if (!body.rewards.Contains(dayId))
			{
				return Error(body.finishs.Contains(dayId) ? "已经领取过了" : "还未到领取时间");
			}
			Cornucopia row = _tables.Row<Cornucopia>(id);
			p.cornucopiaTaken[id].Add(dayId);
			GiveItem(session, com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_GOLD, row.takeGold[row.daysID.IndexOf(dayId)], TRACE_CORNUCOPIA);
			return new SuccessResponse();
		}
	}
}
