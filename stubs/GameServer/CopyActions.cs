// Stand-in for the game server's handlers of CopyService (not the real server): the copies' attempts, entering a
// copy's scene with its monsters, leaving or dropping a run, and its pass when the monsters it needs are beaten.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.copy.data;
using CopyRow = com.obrevel.xy.modules.copy.data.Copy;
using com.obrevel.xy.modules.copy.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The TraceType row of a copy's rewards.</summary>
		const int TRACE_COPY = 2402;

		void RegisterCopy()
		{
			_handlers["/copy/copys"] = CopyList;
			_handlers["/copy/openCopy"] = CopyOpen;
			_handlers["/copy/challenge"] = CopyChallenge;
			_handlers["/copy/pauseCopy"] = CopyPause;
			_handlers["/copy/quitCopySchedule"] = CopyQuit;
		}

		static int CopyCount(Dictionary<int, int> counts, int copyId)
		{
			int n;
			return counts.TryGetValue(copyId, out n) ? n : 0;
		}

		/// <summary>copys(): every copy's attempts left, and the run kept for later.</summary>
		GeneralResponse CopyList(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PlayerCopyListDto dto = new PlayerCopyListDto();
			dto.keepCopyId = p.copyKeepId;
			dto.copys = new List<PlayerSimpleCopyDto>();
			foreach (Copy copy in _tables.Rows<Copy>())
			{
				PlayerSimpleCopyDto one = new PlayerSimpleCopyDto();
				one.copyId = copy.id;
				one.lastTimes = copy.maxCount - CopyCount(p.copyUsed, copy.id) + CopyCount(p.copyBought, copy.id);
				one.hasPassedBase = p.copyPassedBase.Contains(copy.id);
				one.buyVipChannengeTime = CopyCount(p.copyBought, copy.id);
				dto.copys.Add(one);
			}
			return dto;
		}

		/// <summary>openCopy(copyId): the role's record of one copy, for its panel.</summary>
		GeneralResponse CopyOpen(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Copy copy = _tables.Row<Copy>(Convert.ToInt32(args[0]));
			if (copy == null)
			{
				return Error("副本不存在");
			}
			if (p.grade < copy.minGrade)
			{
				return Error(copy.minGrade + "级才能进入");
			}
			PlayerCopyDto dto = new PlayerCopyDto();
			dto.copyId = copy.id;
			dto.lastTimes = copy.maxCount - CopyCount(p.copyUsed, copy.id) + CopyCount(p.copyBought, copy.id);
			dto.hasPassedBase = p.copyPassedBase.Contains(copy.id);
			dto.keepCopyId = p.copyKeepId;
			dto.challengeType = p.copyKeepType;
			dto.buyVipChannengeTime = CopyCount(p.copyBought, copy.id);
			return dto;
		}

		/// <summary>challenge(copyId, copyType): enters the copy's first scene (a kept run goes on without an attempt).</summary>
		GeneralResponse CopyChallenge(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Copy copy = _tables.Row<Copy>(Convert.ToInt32(args[0]));
			int type = Convert.ToInt32(args[1]);
			if (copy == null)
			{
				return Error("副本不存在");
			}
			if (p.copyId != 0)
			{
				return Error("已在副本中");
			}
			if (p.copyKeepId == copy.id)
			{
				type = p.copyKeepType;
			}
			else
			{
				if (p.copyKeepId != 0)
				{
					return Error("请先放弃其他副本的进度");
				}
				if (p.grade < copy.minGrade)
				{
					return Error(copy.minGrade + "级才能进入");
				}
				if (type == CopyRow.CopyDifficultyType_Hard && (!p.copyPassedBase.Contains(copy.id) || p.grade < copy.minHardGrade))
				{
					return Error("困难副本尚未开启");
				}
				if (type != CopyRow.CopyDifficultyType_Easy && type != CopyRow.CopyDifficultyType_Hard)
				{
					return Error("没有这个难度");
				}
				if (copy.maxCount - CopyCount(p.copyUsed, copy.id) + CopyCount(p.copyBought, copy.id) <= 0)
				{
					return Error("今日挑战次数已用完");
				}
				p.copyUsed[copy.id] = CopyCount(p.copyUsed, copy.id) + 1;
				p.copyBeaten.Clear();
				p.copyPassed = false;
			}
			List<int> scenes = type == CopyRow.CopyDifficultyType_Hard ? copy.hard : copy.easy;
			p.copyId = copy.id;
			p.copyType = type;
			p.copyKeepId = 0;
			p.copyKeepType = 0;
			return CopyScene(p, scenes[0], copy.x, copy.y);
		}

		/// <summary>pauseCopy(): leaves the copy for its exit scene; an unpassed run is kept for later.</summary>
		GeneralResponse CopyPause(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Copy copy = _tables.Row<Copy>(p.copyId);
			if (copy == null)
			{
				return Error("不在副本中");
			}
			if (!p.copyPassed)
			{
				p.copyKeepId = p.copyId;
				p.copyKeepType = p.copyType;
			}
			p.copyId = 0;
			SceneMap exit = _tables.Row<SceneMap>(copy.exitSceneId);
			return CopyScene(p, exit.id, exit.x, exit.y);
		}

		/// <summary>quitCopySchedule(): drops the run (leaving the copy when in it).</summary>
		GeneralResponse CopyQuit(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Copy copy = _tables.Row<Copy>(p.copyId);
			if (copy == null && p.copyKeepId == 0)
			{
				return Error("没有副本进度");
			}
			p.copyKeepId = 0;
			p.copyKeepType = 0;
			p.copyBeaten.Clear();
			if (copy == null)
			{
				return new SuccessResponse();
			}
			p.copyId = 0;
			SceneMap exit = _tables.Row<SceneMap>(copy.exitSceneId);
			return CopyScene(p, exit.id, exit.x, exit.y);
		}

		/// <summary>Puts the role at (x, y) of the scene: its dto, with the monsters of the role's copy not yet beaten.</summary>
		SceneDto CopyScene(PlayerState p, int sceneId, float x, float y)
		{
			SceneMap map = _tables.Row<SceneMap>(sceneId);
			p.sceneId = sceneId;
			p.x = x;
			p.y = y;
			SceneDto dto = new SceneDto();
			dto.id = map.id;
			dto.name = map.name;
			dto.maxPlayerSize = map.maxPlayerSize;
			dto.playerDtos = new List<SimpleXYPlayerDto> { SimpleDto(p) };
			dto.personalNpcStates = new List<NpcStateDto>();
			dto.commonNpcStates = new List<NpcStateDto>();
			if (p.copyId != 0)
			{
				foreach (Npc npc in _tables.Rows<Npc>())
				{
					if (npc is NpcMonster && npc.sceneId == sceneId && !p.copyBeaten.Contains(npc.id))
					{
						NpcStateDto state = new NpcStateDto();
						state.npcId = npc.id;
						state.x = npc.x;
						state.y = npc.z;
						dto.personalNpcStates.Add(state);
					}
				}
			}
			return dto;
		}

		/// <summary>A monster of the role's copy beaten (the PvE handlers call it on a win): when every monster the copy's
		/// difficulty needs is beaten, the copy is passed, its fall group given and the pass notified.</summary>
		public void CopyMonsterBeaten(Session session, int npcId)
		{
			PlayerState p = session.player;
			Copy copy = _tables.Row<Copy>(p.copyId);
			if (copy == null || p.copyPassed) return;
			p.copyBeaten.Add(npcId);
			// the beaten monster leaves the role's copy scene
			session.notifies.Add(new NpcDisappearNotify { sceneId = p.sceneId, npcId = npcId });
			List<int> needed = p.copyType == CopyRow.CopyDifficultyType_Hard ? copy.hardPassPets : copy.passPets;
			foreach (int id in needed)
			{
				if (!p.copyBeaten.Contains(id)) return;
			}
			p.copyPassed = true;
			if (p.copyType == CopyRow.CopyDifficultyType_Easy) p.copyPassedBase.Add(copy.id);
			CopyPassNotify notify = new CopyPassNotify();
			notify.items = new List<ItemDto>();
			FallGroup group = _tables.Row<FallGroup>(p.copyType == CopyRow.CopyDifficultyType_Hard ? copy.hardFallGroupId : copy.easyFallGroupId);
			if (IsDrawn(group))
			{
				// a group drawn as cards is given by the draw the battle's report carries
				DrawOffered(p, group, com.obrevel.xy.modules.game.dto.DrawAction.DrawType_COPY);
				group = null;
			}
			foreach (int fallId in group != null ? group.fallItemId : new List<int>())
			{
				FallItem fall = _tables.Row<FallItem>(fallId);
				for (int i = 0; fall != null && i < fall.itemId.Count; i++)
				{
					GiveFallItem(session, notify.items, new List<string>(), fall.itemId[i], fall.itemCount[i], TRACE_COPY);
				}
			}
			session.notifies.Add(notify);
			session.notifies.Add(Wealth(p, TRACE_COPY));
		}
	}
}
