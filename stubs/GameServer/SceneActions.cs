// Stand-in for the game server's handlers of the scene service (not the real server): walking (planWalk, verifyWalk), talking, collecting,
// the scenes' bosses, reviving after a lost battle, answered from the role's place in PlayerState and the scene's SceneMap row.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.data;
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
			_handlers["/scene/talk"] = Talk;
			_handlers["/scene/areaMap"] = AreaMapOf;
			_handlers["/scene/collect"] = Collect;
			_handlers["/scene/sceneBossInfo"] = SceneBossInfo;
			_handlers["/scene/relive"] = Relive;
			_handlers["/scene/advancedRelive"] = AdvancedRelive;
		}

		/// <summary>StaticConfig row: the item an in-place revive spends (复活石); the TraceType row of what it costs.</summary>
		const int CONFIG_RELIVE_ITEM = 1040, TRACE_RELIVE = 1702;

		/// <summary>relive(): the role dead from a lost battle stands up at its tollgate's relive point; answered with that scene.</summary>
		GeneralResponse Relive(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Tollgate died = p.died;
			if (died == null)
			{
				return Error("你没有阵亡");
			}
			p.died = null;
			return CopyScene(p, died.reliveSceneId, died.reliveX, died.reliveY);
		}

		/// <summary>advancedRelive(): the role dead from a lost battle stands up where it fell, for a revive stone from the bag
		/// or, without one, the stone's price in gold (refused without either).</summary>
		GeneralResponse AdvancedRelive(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.died == null)
			{
				return Error("你没有阵亡");
			}
			RealItem stone = _tables.Row<GeneralItem>(Config(CONFIG_RELIVE_ITEM, 24011)) as RealItem;
			cn.gecko.player.msg.PackItemNotify taken = stone != null ? p.BagTake(stone.id, 1, TRACE_RELIVE) : null;
			if (taken != null)
			{
				session.notifies.Add(taken);
			}
			else if (stone != null && p.gold >= stone.buyPrice)
			{
				p.gold -= stone.buyPrice;
				session.notifies.Add(Wealth(p, TRACE_RELIVE));
			}
			else
			{
				return Error("元宝不足");
			}
			p.died = null;
			return new SuccessResponse();
		}

		/// <summary>Minutes a scene boss takes to come back once killed.</summary>
		const int SCENE_BOSS_REFRESH_MINUTES = 30;

		/// <summary>The scene bosses killed and not yet back: boss NPC id -> who killed it and when.</summary>
		readonly Dictionary<int, KeyValuePair<PlayerState, DateTime>> _sceneBossKills = new Dictionary<int, KeyValuePair<PlayerState, DateTime>>();

		/// <summary>The kill of the scene boss npc by p, if it is one that is not already killed; false otherwise.</summary>
		bool SceneBossKilled(int npcId, PlayerState p)
		{
			lock (_sceneBossKills)
			{
				NpcMonster npc = _tables.Row<Npc>(npcId) as NpcMonster;
				if (npc == null || npc.brushBossId <= 0 || SceneBossRemain(npcId) > 0) return false;
				_sceneBossKills[npcId] = new KeyValuePair<PlayerState, DateTime>(p, DateTime.UtcNow);
				return true;
			}
		}

		/// <summary>Milliseconds until the killed scene boss comes back (0: it is there).</summary>
		long SceneBossRemain(int npcId)
		{
			KeyValuePair<PlayerState, DateTime> kill;
			if (!_sceneBossKills.TryGetValue(npcId, out kill)) return 0;
			return Math.Max(0, (long)(kill.Value.AddMinutes(SCENE_BOSS_REFRESH_MINUTES) - DateTime.UtcNow).TotalMilliseconds);
		}

		/// <summary>sceneBossInfo(): the scenes' bosses (the NpcMonster rows with a BrushBoss row), alive or killed (by whom, and
		/// how long until they come back).</summary>
		GeneralResponse SceneBossInfo(Session session, List<object> args)
		{
			com.obrevel.xy.modules.DataList list = new com.obrevel.xy.modules.DataList();
			lock (_sceneBossKills)
			{
				foreach (Npc npc in _tables.Rows<Npc>())
				{
					NpcMonster boss = npc as NpcMonster;
					if (boss == null || boss.brushBossId <= 0) continue;
					SceneBossDto dto = new SceneBossDto();
					dto.sceneBossId = boss.id;
					dto.sceneId = boss.sceneId;
					dto.bossRefreshTime = SCENE_BOSS_REFRESH_MINUTES * 60000L;
					dto.refreshTimeRemain = SceneBossRemain(boss.id);
					dto.status = dto.refreshTimeRemain > 0 ? SceneBossDto.SceneBossStatusEnum_Killed : SceneBossDto.SceneBossStatusEnum_Alive;
					if (dto.refreshTimeRemain > 0)
					{
						dto.killedById = _sceneBossKills[boss.id].Key.id;
						dto.killedByName = _sceneBossKills[boss.id].Key.nickname;
					}
					list.items.Add(dto);
				}
			}
			return list;
		}

		/// <summary>planWalk(x, z): where the hero heads, taken as its place (nothing walks here); the others in the scene are
		/// told (PlanWalkPointNotify).</summary>
		GeneralResponse PlanWalk(Session session, List<object> args)
		{
			PlayerState p = session.player;
			float x = Convert.ToSingle(args[0]);
			float z = Convert.ToSingle(args[1]);
			if (!InScene(p.sceneId, x, z))
			{
				return Error("目标点不在场景内");
			}
			p.x = x;
			p.y = z;
			if (!p.exploredScenes.Contains(p.sceneId)) p.exploredScenes.Add(p.sceneId);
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

		const int TRACE_COLLECT = 1701;

		/// <summary>collect(npcId): the role gathers at a collecting point of its scene; an item point puts its item in the
		/// bag (refused when the bag has no room).</summary>
		GeneralResponse Collect(Session session, List<object> args)
		{
			PlayerState p = session.player;
			NpcCollection npc = _tables.Row<Npc>(Convert.ToInt32(args[0])) as NpcCollection;
			if (npc == null || npc.sceneId != p.sceneId)
			{
				return Error("这里没有可采集的东西");
			}
			NpcCollectionParam_1 item = npc.logicParam as NpcCollectionParam_1;
			if (npc.logicId != NpcCollection.NpcCollectionLogicType_Item || item == null)
			{
				return Error("这里没有可采集的东西");
			}
			cn.gecko.player.msg.PackItemNotify notify = p.BagAdd(_tables, item.itemId, 1, TRACE_COLLECT);
			if (notify == null)
			{
				return Error("背包已满，请先整理背包");
			}
			session.notifies.Add(notify);
			return new SuccessResponse();
		}

		/// <summary>talk(npcId): the role speaks to an npc of its scene; the answer lists the missions the npc offers and
		/// the role's missions it takes in (a cycle-mission npc's, see CycleMissionTalk).</summary>
		GeneralResponse Talk(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Npc npc = _tables.Row<Npc>(Convert.ToInt32(args[0]));
			if (npc == null || npc.sceneId != p.sceneId)
			{
				return Error("这里没有这个人");
			}
			NpcTalkDto talk = new NpcTalkDto();
			talk.acceptables = new List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto>();
			talk.acceptedmissions = new List<com.obrevel.xy.modules.mission.dto.PlayerMissionDto>();
			CycleMissionTalk(p, npc, talk);
			return talk;
		}

		/// <summary>areaMap(areaMapId): an area map with its scenes (0: the area of the role's scene); the role's scene and
		/// the scenes it has stood in (explored) marked.</summary>
		GeneralResponse AreaMapOf(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int areaMapId = Convert.ToInt32(args[0]);
			if (areaMapId == 0)
			{
				SceneMap here = _tables.Row<SceneMap>(p.sceneId);
				ProvinceMap province = here == null ? null : _tables.Row<ProvinceMap>(here.provinceMapId);
				areaMapId = province == null ? 0 : province.areaMapId;
			}
			if (_tables.Row<AreaMap>(areaMapId) == null)
			{
				return Error("没有这个区域的地图");
			}
			AreaMapDto dto = new AreaMapDto();
			dto.areaMapId = areaMapId;
			dto.sceneId = p.sceneId;
			dto.scenes = new List<AreaMapSceneDto>();
			foreach (SceneMap map in _tables.Rows<SceneMap>())
			{
				ProvinceMap province = _tables.Row<ProvinceMap>(map.provinceMapId);
				if (province == null || province.areaMapId != areaMapId) continue;
				AreaMapSceneDto scene = new AreaMapSceneDto();
				scene.sceneId = map.id;
				scene.explored = map.id == p.sceneId || p.exploredScenes.Contains(map.id);
				dto.scenes.Add(scene);
			}
			return dto;
		}

		/// <summary>Whether (x, z) lies on the scene's ground (0..width, 0..height of its SceneMap row).</summary>
		bool InScene(int sceneId, float x, float z)
		{
			SceneMap map = _tables.Row<SceneMap>(sceneId);
			return map != null && x >= 0 && z >= 0 && x <= map.width && z <= map.height;
		}
	}
}
