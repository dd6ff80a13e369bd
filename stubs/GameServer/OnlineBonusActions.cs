// Stand-in for the game server's handlers of OnlineBonusService (not the real server): the online-time rewards, one
// OnlineBonusData row after another, each due once the role has been on line its onlineTime (seconds) since its login
// or the last one taken.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.activitys.data;
using com.obrevel.xy.modules.activitys.dto;
using com.obrevel.xy.modules.player.data;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The TraceType row (StaticData/TraceType.json) of what an online bonus gives.</summary>
		const int TRACE_ONLINE_BONUS = 2371;

		void RegisterOnlineBonusService()
		{
			_handlers["/onlineBonus/onlineBonus"] = OnlineBonus;
			_handlers["/onlineBonus/receive"] = OnlineBonusReceive;
		}

		/// <summary>The next OnlineBonusData row not taken, or null when all are.</summary>
		OnlineBonusData NextOnlineBonus(PlayerState p)
		{
			List<OnlineBonusData> rows = _tables.Rows<OnlineBonusData>();
			rows.Sort((a, b) => a.id.CompareTo(b.id));
			return p.onlineBonusTaken < rows.Count ? rows[p.onlineBonusTaken] : null;
		}

		/// <summary>The next bonus and the seconds left until it is due; a plain success (no button) when all are taken.</summary>
		GeneralResponse OnlineBonusDto(Session session)
		{
			PlayerState p = session.player;
			if (p.onlineBonusSession != session)
			{
				p.onlineBonusSession = session;
				p.onlineBonusFrom = DateTime.UtcNow;
			}
			OnlineBonusData next = NextOnlineBonus(p);
			if (next == null)
			{
				return new SuccessResponse();
			}
			PlayerOnlineBonusDto dto = new PlayerOnlineBonusDto();
			dto.onlineBonusDataId = next.id;
			dto.remainTime = Math.Max(0, next.onlineTime - (int)(DateTime.UtcNow - p.onlineBonusFrom).TotalSeconds);
			return dto;
		}

		/// <summary>onlineBonus(): the current online bonus.</summary>
		GeneralResponse OnlineBonus(Session session, List<object> args)
		{
			return OnlineBonusDto(session);
		}

		/// <summary>receive(): gives the due bonus's ItemConfig items; answers the next bonus. Refused before it is due.</summary>
		GeneralResponse OnlineBonusReceive(Session session, List<object> args)
		{
			PlayerState p = session.player;
			OnlineBonusDto(session);
			OnlineBonusData next = NextOnlineBonus(p);
			if (next == null)
			{
				return Error("在线奖励已经领完了");
			}
			if ((DateTime.UtcNow - p.onlineBonusFrom).TotalSeconds < next.onlineTime)
			{
				return Error("在线时间未到，还不能领取");
			}
			ItemConfig items = _tables.Row<ItemConfig>(next.itemConfigId);
			GeneralResponse full = items == null ? null : GiveItems(session, items.itemId, items.itemCount, TRACE_ONLINE_BONUS);
			if (full != null)
			{
				return full;
			}
			p.onlineBonusTaken++;
			p.onlineBonusFrom = DateTime.UtcNow;
			return OnlineBonusDto(session);
		}
	}
}
