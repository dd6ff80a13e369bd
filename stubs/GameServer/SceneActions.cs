// Stand-in for the game server's handlers of the scene service (not the real server): walking (planWalk, verifyWalk),
// answered from the role's place in PlayerState and the scene's SceneMap row.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterScene()
		{
			_handlers["/scene/planWalk"] = PlanWalk;
			_handlers["/scene/verifyWalk"] = VerifyWalk;
		}

		/// <summary>planWalk(x, z): where the hero heads; the others in the scene are told (PlanWalkPointNotify).</summary>
		GeneralResponse PlanWalk(Session session, List<object> args)
		{
			PlayerState p = session.player;
			float x = Convert.ToSingle(args[0]);
			float z = Convert.ToSingle(args[1]);
			if (!InScene(p.sceneId, x, z))
			{
				return Error("目标点不在场景内");
			}
			p.walkX = x;
			p.walkY = z;
			PlanWalkPointNotify notify = new PlanWalkPointNotify();
			notify.playerId = new List<int> { p.uid };
			notify.sceneId = p.sceneId;
			notify.moveSpeed = p.moveSpeed;
			notify.x = x;
			notify.y = z;
			GameServerStub.PushToScene(session, notify);
			return new SuccessResponse();
		}

		/// <summary>verifyWalk(x, z, shotId): where the hero stands; a point off the scene is reset to the last good one.</summary>
		GeneralResponse VerifyWalk(Session session, List<object> args)
		{
			PlayerState p = session.player;
			float x = Convert.ToSingle(args[0]);
			float z = Convert.ToSingle(args[1]);
			if (!InScene(p.sceneId, x, z))
			{
				PointResetNotify reset = new PointResetNotify();
				reset.playerId = p.id;
				reset.sceneId = p.sceneId;
				reset.x = p.x;
				reset.y = p.y;
				session.notifies.Add(reset);
				return new SuccessResponse();
			}
			p.x = x;
			p.y = z;
			return new SuccessResponse();
		}

		/// <summary>Whether (x, z) lies on the scene's ground (0..width, 0..height of its SceneMap row).</summary>
		bool InScene(int sceneId, float x, float z)
		{
			SceneMap map = _tables.Row<SceneMap>(sceneId);
			return map != null && x >= 0 && z >= 0 && x <= map.width && z <= map.height;
		}
	}
}
