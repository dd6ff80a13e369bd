// Stand-in for the game server's handlers of TowerService (not the real server): the tower's attempts, runs, mop-up
// (one floor every StaticConfig 1378 seconds, as the client counts it), its rewards and the ranking.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.tower.data;
using com.obrevel.xy.modules.tower.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The StaticConfig row of the seconds a mop-up floor takes.</summary>
		const int CONFIG_TOWER_FLOOR_SECONDS = 1378;
		/// <summary>The TraceType row of the tower's rewards and gold.</summary>
		const int TRACE_TOWER = 2401;
		/// <summary>Rows the ranking shows.</summary>
		const int TOWER_RANKS = 20;

		/// <summary>Roles that reached a floor, for the ranking.</summary>
		readonly List<PlayerState> _towerClimbers = new List<PlayerState>();

		void RegisterTower()
		{
			_handlers["/tower/info"] = TowerInfo;
			_handlers["/tower/enter"] = TowerEnter;
			_handlers["/tower/manual"] = TowerManual;
			_handlers["/tower/topRankList"] = TowerRanks;
			_handlers["/tower/autoGame"] = TowerAuto;
			_handlers["/tower/stopAuto"] = TowerStop;
			_handlers["/tower/goldExec"] = TowerGoldExec;
			_handlers["/tower/showAutoGameReport"] = TowerReport;
		}

		int Config(int id, int defaultValue)
		{
			StaticConfig c = _tables.Row<StaticConfig>(id);
			int value;
			return c != null && int.TryParse(c.value, out value) ? value : defaultValue;
		}

		/// <summary>info(): the role's tower, with the mop-up brought up to now.</summary>
		GeneralResponse TowerInfo(Session session, List<object> args)
		{
			PlayerState p = session.player;
			TowerProgress(session);
			TowerDto dto = new TowerDto();
			dto.remainCount = p.towerRemain;
			dto.boughtChallengeTime = p.towerBought;
			dto.historyTop = new List<int>(p.towerTop);
			dto.difficultyType = p.towerDifficulty;
			dto.towerId = p.towerId;
			dto.towerState = p.towerState;
			if (p.towerState == TowerDto.TowerState_AUTOGAME)
			{
				int floor = Config(CONFIG_TOWER_FLOOR_SECONDS, 60);
				dto.autoGameRemainms = floor - (int)(DateTime.UtcNow - p.towerAutoStart).TotalSeconds % floor;
			}
			return dto;
		}

		/// <summary>enter(difficultyType, towerId): starts a run on an offered floor (1, or 5k+1 up to the best), using an attempt.</summary>
		GeneralResponse TowerEnter(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int difficulty = Convert.ToInt32(args[0]);
			int towerId = Convert.ToInt32(args[1]);
			if (difficulty != Tower.DifficultyType_Easy && difficulty != Tower.DifficultyType_Hard)
			{
				return Error("没有这个难度");
			}
			if (p.towerState == TowerDto.TowerState_AUTOGAME)
			{
				return Error("正在扫荡");
			}
			if (p.towerRemain <= 0)
			{
				return Error("今日挑战次数已用完");
			}
			if (_tables.Row<Tower>(towerId) == null || (towerId - 1) % 5 != 0 || (towerId > 1 && towerId > p.towerTop[difficulty - 1]))
			{
				return Error("不能从这一层开始");
			}
			p.towerDifficulty = difficulty;
			p.towerId = towerId;
			p.towerRemain--;
			TowerNotify notify = new TowerNotify();
			notify.remainCount = p.towerRemain;
			session.notifies.Add(notify);
			return TowerInfo(session, args);
		}

		/// <summary>manual(): the fight against the run's floor monster (by difficulty), answered with its video.</summary>
		GeneralResponse TowerManual(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.towerId == 0)
			{
				return Error("请先进入延维塔");
			}
			if (p.towerState == TowerDto.TowerState_AUTOGAME)
			{
				return Error("正在扫荡");
			}
			if (p.battle != null && !p.battle.over)
			{
				return Error("正在战斗中");
			}
			Tower tower = _tables.Row<Tower>(p.towerId);
			NpcMonster npc = tower != null && tower.npcMonsterId.Count >= p.towerDifficulty ? _tables.Row<Npc>(tower.npcMonsterId[p.towerDifficulty - 1]) as NpcMonster : null;
			Tollgate tollgate = npc != null ? _tables.Row<Tollgate>(npc.tollgateId) : null;
			List<SoldierDto> monsters = npc != null ? StandInBattle.Monsters(_tables, npc.tollgateId) : new List<SoldierDto>();
			if (tollgate == null || monsters.Count == 0 || !tower.open)
			{
				return Error("此层暂未开放");
			}
			TowerPveGameVideo video = new TowerPveGameVideo();
			MonsterBattle(session, video, npc, tollgate, monsters);
			return video;
		}

		/// <summary>A tower fight won (the PvE report calls it): the floor is passed, its rewards shown in the report; the run
		/// goes on to the next.</summary>
		void TowerBattleWon(Session session, PlayerGameReport mine)
		{
			PlayerState p = session.player;
			int grade = p.grade;
			TowerFloorPassed(session, _tables.Row<Tower>(p.towerId), mine.items, mine.playerPetIds);
			mine.playerUpgrade = p.grade > grade;
			session.notifies.Add(Wealth(p, TRACE_TOWER));
			p.towerId++;
		}

		/// <summary>topRankList(): the roles with the highest easy floors.</summary>
		GeneralResponse TowerRanks(Session session, List<object> args)
		{
			List<PlayerState> climbers;
			lock (_towerClimbers) climbers = new List<PlayerState>(_towerClimbers);
			climbers.Sort((a, b) => b.towerTop[0] != a.towerTop[0] ? b.towerTop[0].CompareTo(a.towerTop[0]) : b.grade.CompareTo(a.grade));
			TowerRankListDto dto = new TowerRankListDto();
			dto.ranks = new List<TowerRankDto>();
			for (int i = 0; i < climbers.Count && i < TOWER_RANKS; i++)
			{
				TowerRankDto rank = new TowerRankDto();
				rank.rank = i + 1;
				rank.top = climbers[i].towerTop[0];
				rank.playerDto = new ShortXYPlayerDto();
				rank.playerDto.id = climbers[i].id;
				rank.playerDto.nickname = climbers[i].nickname;
				rank.playerDto.grade = climbers[i].grade;
				rank.playerDto.gender = climbers[i].gender;
				rank.combatPower = Fighting(climbers[i]);
				dto.ranks.Add(rank);
			}
			return dto;
		}

		/// <summary>autoGame(goldDraw, catchPet): mops up from the run's floor to the best floor of its difficulty.</summary>
		GeneralResponse TowerAuto(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.towerId == 0)
			{
				return Error("请先进入延维塔");
			}
			if (p.towerState != TowerDto.TowerState_NONE)
			{
				return Error("正在扫荡");
			}
			if (p.towerTop[p.towerDifficulty - 1] < p.towerId)
			{
				return Error("只能扫荡已通过的层");
			}
			p.towerState = TowerDto.TowerState_AUTOGAME;
			p.towerAutoStart = DateTime.UtcNow;
			p.towerAutoFrom = p.towerId;
			p.towerAutoTo = p.towerTop[p.towerDifficulty - 1];
			TowerPushes(p);
			return new SuccessResponse();
		}

		/// <summary>While the mop-up runs, each floor's end is pushed to the role when its time is up (the floors done and,
		/// after the last, the stop), as the client waits for them.</summary>
		void TowerPushes(PlayerState p)
		{
			int ms = Config(CONFIG_TOWER_FLOOR_SECONDS, 60) * 1000;
			if (p.towerTimer != null) p.towerTimer.Dispose();
			p.towerTimer = new System.Threading.Timer(_ =>
			{
				Session timed = new Session { player = p };
				lock (p)
				{
					TowerProgress(timed);
					if (p.towerState != TowerDto.TowerState_AUTOGAME && p.towerTimer != null)
					{
						p.towerTimer.Dispose();
						p.towerTimer = null;
					}
				}
				foreach (object notify in timed.notifies) GameServerStub.PushTo(p.id, notify);
			}, null, ms + 100, ms);
		}

		/// <summary>stopAuto(): ends the mop-up where it is; answers what it won.</summary>
		GeneralResponse TowerStop(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.towerState == TowerDto.TowerState_NONE)
			{
				return Error("没有在扫荡");
			}
			TowerProgress(session);
			p.towerState = TowerDto.TowerState_NONE;
			return TowerTakeReport(p);
		}

		/// <summary>goldExec(): finishes the rest of the mop-up at once, a gold a floor.</summary>
		GeneralResponse TowerGoldExec(Session session, List<object> args)
		{
			PlayerState p = session.player;
			TowerProgress(session);
			if (p.towerState != TowerDto.TowerState_AUTOGAME)
			{
				return Error("没有在扫荡");
			}
			int cost = p.towerAutoTo - p.towerId + 1;
			if (p.gold < cost)
			{
				return Error("元宝不足");
			}
			p.gold -= cost;
			session.notifies.Add(Wealth(p, TRACE_TOWER));
			p.towerAutoStart = DateTime.UtcNow.AddSeconds(-Config(CONFIG_TOWER_FLOOR_SECONDS, 60) * (p.towerAutoTo - p.towerAutoFrom + 1));
			TowerProgress(session);
			return new SuccessResponse();
		}

		/// <summary>showAutoGameReport(): what the mop-up won and has not shown; a finished mop-up ends with it.</summary>
		GeneralResponse TowerReport(Session session, List<object> args)
		{
			PlayerState p = session.player;
			TowerProgress(session);
			if (p.towerState == TowerDto.TowerState_STOP)
			{
				p.towerState = TowerDto.TowerState_NONE;
			}
			return TowerTakeReport(p);
		}

		TowerAutoGameDto TowerTakeReport(PlayerState p)
		{
			TowerAutoGameDto dto = new TowerAutoGameDto();
			dto.towerId = p.towerId;
			dto.rewardItems = p.towerReport;
			dto.rewardPets = new List<int>();
			p.towerReport = new List<ItemDto>();
			return dto;
		}

		/// <summary>Brings the mop-up up to now: each floor done gives its rewards and moves the run on (a notify
		/// each); when the last is done the mop-up stops and says so.</summary>
		void TowerProgress(Session session)
		{
			lock (session.player) TowerProgressLocked(session);
		}

		void TowerProgressLocked(Session session)
		{
			PlayerState p = session.player;
			if (p.towerState != TowerDto.TowerState_AUTOGAME) return;
			int done = (int)((DateTime.UtcNow - p.towerAutoStart).TotalSeconds / Config(CONFIG_TOWER_FLOOR_SECONDS, 60));
			int before = p.silver;
			while (p.towerId < p.towerAutoFrom + done && p.towerId <= p.towerAutoTo)
			{
				TowerFloorPassed(session, _tables.Row<Tower>(p.towerId), p.towerReport, new List<string>());
				p.towerId++;
				TowerLevelUpdateNotify level = new TowerLevelUpdateNotify();
				level.newLevel = p.towerId;
				session.notifies.Add(level);
			}
			if (p.silver != before) session.notifies.Add(Wealth(p, TRACE_TOWER));
			if (p.towerId > p.towerAutoTo)
			{
				p.towerState = TowerDto.TowerState_STOP;
				TowerAutoGameStopNotify stop = new TowerAutoGameStopNotify();
				stop.currLevel = p.towerId;
				session.notifies.Add(stop);
			}
		}

		/// <summary>A floor passed: its fall group (the Tower row's, by difficulty) gives silver and exp, and the monsters of its
		/// NPC (by difficulty) drop their fall rows' props into the bag at their rates; all go to the report; the best floor rises.
		/// Pets that grade up are named in upgraded.</summary>
		void TowerFloorPassed(Session session, Tower tower, List<ItemDto> report, List<string> upgraded)
		{
			PlayerState p = session.player;
			FallGroup group = tower != null && tower.fallGroupId.Count >= p.towerDifficulty ? _tables.Row<FallGroup>(tower.fallGroupId[p.towerDifficulty - 1]) : null;
			foreach (int fallId in group != null ? group.fallItemId : new List<int>())
			{
				FallItem fall = _tables.Row<FallItem>(fallId);
				for (int i = 0; fall != null && i < fall.itemId.Count; i++)
				{
					GiveFallItem(session, report, upgraded, fall.itemId[i], fall.itemCount[i], TRACE_TOWER);
				}
			}
			NpcMonster npc = tower != null && tower.npcMonsterId.Count >= p.towerDifficulty ? _tables.Row<Npc>(tower.npcMonsterId[p.towerDifficulty - 1]) as NpcMonster : null;
			if (npc != null)
			{
				foreach (Monster monster in _tables.Rows<Monster>())
				{
					if (monster.tollgateId != npc.tollgateId) continue;
					FallItem fall = _tables.Row<FallItem>(monster.fallItemId);
					for (int i = 0; fall != null && i < fall.itemId.Count; i++)
					{
						if (_random.Next(10000) >= fall.itemRate[i]) continue;
						cn.gecko.player.msg.PackItemNotify added = p.BagAdd(_tables, fall.itemId[i], fall.itemCount[i], TRACE_TOWER);
						if (added == null) continue;
						session.notifies.Add(added);
						GiveFallItem(session, report, upgraded, fall.itemId[i], fall.itemCount[i], TRACE_TOWER);
					}
				}
			}
			if (p.towerId > p.towerTop[p.towerDifficulty - 1])
			{
				p.towerTop[p.towerDifficulty - 1] = p.towerId;
				lock (_towerClimbers) if (!_towerClimbers.Contains(p)) _towerClimbers.Add(p);
			}
		}

		/// <summary>Gives an item of a tower floor's or a copy's fall (2 silver, 4 the role's exp under traceTypeId, 5 the lineup
		/// pets' exp, the bench's share to the bench, as the battle report reads them) and adds it to the report.</summary>
		void GiveFallItem(Session session, List<ItemDto> report, List<string> upgraded, int itemId, int count, int traceTypeId)
		{
			PlayerState p = session.player;
			if (itemId == ITEM_SILVER) p.silver += count;
			else if (itemId == ITEM_EXP) GainExp(session, count, traceTypeId);
			else if (itemId == ITEM_PET_EXP)
			{
				foreach (string id in p.firstLineup) PetGainExp(session, FindPet(p, id), count, upgraded);
				foreach (string id in p.benchLineup) PetGainExp(session, FindPet(p, id), count * Config(CONFIG_BENCH_PET_EXP, 0) / 10000, upgraded);
			}
			foreach (ItemDto item in report)
			{
				if (item.itemId == itemId)
				{
					item.itemCount += count;
					return;
				}
			}
			ItemDto dto = new ItemDto();
			dto.itemId = itemId;
			dto.itemCount = count;
			report.Add(dto);
		}
	}
}
