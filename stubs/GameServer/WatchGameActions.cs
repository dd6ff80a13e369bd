// Stand-in for the game server's WatchGameService handlers (not the real server): watching another role's battle, its
// rounds pushed to the watcher as they are played.
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterWatchGame()
		{
			_handlers["/watchGame/watchGame"] = WatchGame;
			_handlers["/watchGame/leaveWatchGame"] = LeaveWatchGame;
		}

		/// <summary>watchGame(playerId): the video of the battle that role is in (refused when none, or the role's own).</summary>
		GeneralResponse WatchGame(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PlayerState other = _players.ById(args[0] as string);
			if (other == null || other == p || other.battle == null || other.battle.over)
			{
				return Error("对方不在战斗中");
			}
			LeaveWatch(p);
			other.battle.watchers.Add(p.id);
			p.watching = other.battle;
			return other.battle.video;
		}

		/// <summary>leaveWatchGame(): no more rounds of the battle watched.</summary>
		GeneralResponse LeaveWatchGame(Session session, List<object> args)
		{
			LeaveWatch(session.player);
			return new SuccessResponse();
		}

		static void LeaveWatch(PlayerState p)
		{
			if (p.watching != null) p.watching.watchers.Remove(p.id);
			p.watching = null;
		}
	}
}
