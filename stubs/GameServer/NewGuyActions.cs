// Stand-in for the game server's handlers of NewGuyService (the new-guy benefits; not the real server).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The benefits last this long from the role's first entry; stamina may be taken so often, once a cooldown.</summary>
		static readonly TimeSpan NEW_GUY_DAYS = TimeSpan.FromDays(7);
		const int NEW_GUY_POINT_TIMES = 3;
		const int NEW_GUY_POINT = 20;
		static readonly TimeSpan NEW_GUY_POINT_CD = TimeSpan.FromHours(2);
		const int TRACE_NEW_GUY = 2302;

		void RegisterNewGuy()
		{
			_handlers["/newGuy/myNewGuyBenefit"] = (s, a) => NewGuyBenefit(s.player);
			_handlers["/newGuy/receivePoint"] = NewGuyReceivePoint;
			_handlers["/newGuy/receiveGold"] = NewGuyReceiveGold;
		}

		/// <summary>The benefits as they stand: time left, stamina takes left and their cooldown, the next gold take
		/// (a NewGuyBenefitGoldConfig row, one a day) and its cooldown to the next day.</summary>
		NewGuyBenefitDto NewGuyBenefit(PlayerState p)
		{
			DateTime now = DateTime.UtcNow;
			NewGuyBenefitDto dto = new NewGuyBenefitDto();
			dto.remainTime = Math.Max(0, (int)(p.Entered() + NEW_GUY_DAYS - now).TotalSeconds);
			dto.remainPointTimes = dto.remainTime > 0 ? NEW_GUY_POINT_TIMES - p.newGuyPointTaken : 0;
			dto.pointCd = p.newGuyPointTaken > 0 ? Math.Max(0, (int)(p.newGuyPointAt + NEW_GUY_POINT_CD - now).TotalSeconds) : 0;
			dto.maxGoldTimes = dto.remainTime > 0 ? _tables.Rows<NewGuyBenefitGoldConfig>().Count : 0;
			dto.goldTimes = p.newGuyGoldTaken + 1;
			dto.goldCd = p.newGuyGoldTaken > 0 && p.newGuyGoldDay == now.Date ? (int)(now.Date.AddDays(1) - now).TotalSeconds : 0;
			return dto;
		}

		GeneralResponse NewGuyReceivePoint(Session session, List<object> args)
		{
			PlayerState p = session.player;
			NewGuyBenefitDto now = NewGuyBenefit(p);
			if (now.remainPointTimes <= 0)
			{
				return Error("体力已领取完毕");
			}
			if (now.pointCd > 0)
			{
				return Error("还未到领取时间");
			}
			p.newGuyPointTaken++;
			p.newGuyPointAt = DateTime.UtcNow;
			GiveItem(session, com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_POINT, NEW_GUY_POINT, TRACE_NEW_GUY);
			return NewGuyBenefit(p);
		}

		GeneralResponse NewGuyReceiveGold(Session session, List<object> args)
		{
			PlayerState p = session.player;
			NewGuyBenefitDto now = NewGuyBenefit(p);
			NewGuyBenefitGoldConfig row = _tables.Row<NewGuyBenefitGoldConfig>(now.goldTimes);
			if (row == null || now.goldTimes > now.maxGoldTimes)
			{
				return Error("元宝已领取完毕");
			}
			if (now.goldCd > 0)
			{
				return Error("今天已经领取过了");
			}
			p.newGuyGoldTaken++;
			p.newGuyGoldDay = DateTime.UtcNow.Date;
			GiveItem(session, com.obrevel.xy.modules.player.data.XYVirtualItem.VirtualItemEnum_GOLD, row.gold, TRACE_NEW_GUY);
			return NewGuyBenefit(p);
		}
	}
}
