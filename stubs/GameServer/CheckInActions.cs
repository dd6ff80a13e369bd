// Stand-in for the game server's handlers of CheckInService (the monthly sign-in board; not the real server).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		const int TRACE_CHECK_IN = 2305;
		/// <summary>StaticConfig rows: gold of a make-up day, times the make-ups done plus one; gold added to each.</summary>
		const int CONFIG_FILL_GOLD = 1400;
		const int CONFIG_FILL_BASE_GOLD = 1401;

		void RegisterCheckIn()
		{
			_handlers["/checkIn/myCheckIn"] = (s, a) => MyCheckIn(s.player);
			_handlers["/checkIn/dailyReward"] = CheckInDailyReward;
			_handlers["/checkIn/accumulateReward"] = CheckInAccumulateReward;
			_handlers["/checkIn/fill"] = CheckInFill;
		}

		/// <summary>The record of this month (the days are the local calendar's, as the board shows them); a new month starts it afresh.</summary>
		static void CheckInMonth(PlayerState p)
		{
			int month = DateTime.Now.Year * 100 + DateTime.Now.Month;
			if (p.checkInMonth == month) return;
			p.checkInMonth = month;
			p.checkInDays.Clear();
			p.checkInFilled.Clear();
			p.checkInAccumulateTaken.Clear();
			p.checkInVipTaken = false;
		}

		/// <summary>myCheckIn(): the days signed and made up this month, their count, the rewards taken.</summary>
		PlayerCheckInDto MyCheckIn(PlayerState p)
		{
			CheckInMonth(p);
			PlayerCheckInDto dto = new PlayerCheckInDto();
			dto.checkInDays = new List<int>(p.checkInDays);
			dto.fallCheckInDays = new List<int>(p.checkInFilled);
			dto.accumulateCount = p.checkInDays.Count + p.checkInFilled.Count;
			dto.todayCheckIn = dto.receiveDaily = p.checkInDays.Contains(DateTime.Now.Day);
			dto.receiveVip = p.checkInVipTaken;
			dto.receiveAccumulateDays = new List<int>(p.checkInAccumulateTaken);
			return dto;
		}

		/// <summary>dailyReward(): signs today in and gives its CheckInDaily reward, with the VIP reward to a VIP role
		/// (a role that became VIP after signing takes that part on its own).</summary>
		GeneralResponse CheckInDailyReward(Session session, List<object> args)
		{
			PlayerState p = session.player;
			CheckInMonth(p);
			CheckInDaily row = _tables.Row<CheckInDaily>(DateTime.Now.Day);
			bool signed = p.checkInDays.Contains(DateTime.Now.Day);
			bool vip = p.vipId > 0 && !p.checkInVipTaken;
			if (row == null || signed && !vip)
			{
				return Error("今天已经签到了");
			}
			List<int> ids = new List<int>();
			List<int> counts = new List<int>();
			ItemConfig daily = _tables.Row<ItemConfig>(row.itemConfigId);
			if (!signed && daily != null)
			{
				ids.AddRange(daily.itemId);
				counts.AddRange(daily.itemCount);
			}
			ItemConfig vipItems = _tables.Row<ItemConfig>(row.vipItemConfigId);
			if (vip && vipItems != null)
			{
				ids.AddRange(vipItems.itemId);
				counts.AddRange(vipItems.itemCount);
			}
			GeneralResponse full = GiveItems(session, ids, counts, TRACE_CHECK_IN);
			if (full != null)
			{
				return full;
			}
			if (!signed) p.checkInDays.Add(DateTime.Now.Day);
			if (vip) p.checkInVipTaken = true;
			return new SuccessResponse();
		}

		/// <summary>accumulateReward(id): the reward of a CheckInAccumulate row, once, when the days signed and made up reach its id.</summary>
		GeneralResponse CheckInAccumulateReward(Session session, List<object> args)
		{
			PlayerState p = session.player;
			CheckInMonth(p);
			CheckInAccumulate row = _tables.Row<CheckInAccumulate>(Convert.ToInt32(args[0]));
			if (row == null)
			{
				return Error("没有这个奖励");
			}
			if (p.checkInAccumulateTaken.Contains(row.id))
			{
				return Error("已经领取过了");
			}
			if (p.checkInDays.Count + p.checkInFilled.Count < row.id)
			{
				return Error("累计签到天数不足");
			}
			ItemConfig items = _tables.Row<ItemConfig>(row.itemConfigId);
			GeneralResponse full = items == null ? null : GiveItems(session, items.itemId, items.itemCount, TRACE_CHECK_IN);
			if (full != null)
			{
				return full;
			}
			p.checkInAccumulateTaken.Add(row.id);
			return new SuccessResponse();
		}

		/// <summary>fill(): makes up the first day before today not signed, for gold rising with each make-up.</summary>
		GeneralResponse CheckInFill(Session session, List<object> args)
		{
			PlayerState p = session.player;
			CheckInMonth(p);
			int day = 1;
			while (day < DateTime.Now.Day && (p.checkInDays.Contains(day) || p.checkInFilled.Contains(day))) day++;
			if (day >= DateTime.Now.Day)
			{
				return Error("当前已经签完可签的天数");
			}
			int cost = (p.checkInFilled.Count + 1) * Config(CONFIG_FILL_GOLD, 0) + Config(CONFIG_FILL_BASE_GOLD, 0);
			if (p.gold < cost)
			{
				return Error("元宝不足");
			}
			p.gold -= cost;
			p.checkInFilled.Add(day);
			session.notifies.Add(Wealth(p, TRACE_CHECK_IN));
			return new SuccessResponse();
		}
	}
}
