// Stand-in for the game server's handlers of BossActivityService (not the real server): whether the role is in a
// world-boss activity.
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.activitys.boss.dto;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterBossActivity()
		{
			_handlers["/bossActivity/hasActivity"] = BossHasActivity;
		}

		/// <summary>hasActivity(): the activity's scene when the role is in one; else a plain success (none).</summary>
		GeneralResponse BossHasActivity(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.bossSceneId == 0)
			{
				return new SuccessResponse();
			}
			BossActivityEnterNotify notify = new BossActivityEnterNotify();
			notify.sceneId = p.bossSceneId;
			return notify;
		}
	}
}
