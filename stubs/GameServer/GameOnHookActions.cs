// Stand-in for the game server's handlers of the auto hang-up service (not the real server): starting and stopping it,
// counted against the day's allowance of the role's VIP level (Vip row gameOnHookTime; below 0: no limit).
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.gameonhook.dto;
using com.obrevel.xy.modules.player.data;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterGameOnHook()
		{
			_handlers["/gameOnHook/startOnHook"] = StartOnHook;
			_handlers["/gameOnHook/stopOnHook"] = StopOnHook;
		}

		/// <summary>startOnHook(): one more hang-up of the day; the client counts it on the notify.</summary>
		GeneralResponse StartOnHook(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Vip vip = _tables.Row<Vip>(p.vipId);
			int allowed = vip == null ? 0 : vip.gameOnHookTime;
			if (allowed >= 0 && p.autoGameTimes >= allowed)
			{
				return Error("今日挂机次数已用完");
			}
			if (!p.onHook)
			{
				p.onHook = true;
				p.autoGameTimes++;
				GameOnHookTimesUpdNotify notify = new GameOnHookTimesUpdNotify();
				notify.playerId = p.id;
				notify.onHookLastTimes = allowed < 0 ? -1 : allowed - p.autoGameTimes;
				session.notifies.Add(notify);
			}
			return new SuccessResponse();
		}

		GeneralResponse StopOnHook(Session session, List<object> args)
		{
			session.player.onHook = false;
			return new SuccessResponse();
		}
	}
}
