// Stand-in for the game server's PveService handlers (not the real server): a battle against a field monster's tollgate,
// played round by round by StandInBattle, and its report (exp, silver and pet exp for a win) added to the role.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.model;
using com.obrevel.xy.modules.tower.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The TraceType row of the silver a battle brings.</summary>
		const int TRACE_BATTLE = 19001;
		/// <summary>Report item ids the client reads: player exp, silver, pet exp.</summary>
		const int ITEM_EXP = 4, ITEM_SILVER = 2, ITEM_PET_EXP = 5;
		/// <summary>StaticConfig rows: the bench's share of pet exp; the grades a pet may stand above its role.</summary>
		const int CONFIG_BENCH_PET_EXP = 1047, CONFIG_PET_OVER_PLAYER_GRADE = 1246;

		void RegisterPveService()
		{
			_handlers["/pve/ready"] = PveReady;
			_handlers["/pve/start"] = PveStart;
			_handlers["/pve/over"] = PveOver;
		}

		/// <summary>Puts the role in a fight of its lineup against the monster's tollgate, told to the client by video.</summary>
		void MonsterBattle(Session session, PveGameVideo video, NpcMonster npc, Tollgate tollgate, List<SoldierDto> monsters)
		{
			PlayerState p = session.player;
			video.npcMonsterId = npc.id;
			video.gameMapId = tollgate.gameMapId;
			Pets(session);
			p.battle = new StandInBattle(_tables, video,
				StandInBattle.Side(p),
				StandInBattle.Side("npc" + npc.id, npc.name, npc.grade, monsters));
			p.battle.tollgate = tollgate;
		}

		/// <summary>ready(npcMonsterId): the battle against the monster of the role's scene; answered with its video.</summary>
		GeneralResponse PveReady(Session session, List<object> args)
		{
			PlayerState p = session.player;
			NpcMonster npc = _tables.Row<Npc>(Convert.ToInt32(args[0])) as NpcMonster;
			if (npc == null || npc.sceneId != p.sceneId)
			{
				return Error("妖灵不在这里");
			}
			if (p.battle != null && !p.battle.over)
			{
				return Error("正在战斗中");
			}
			Tollgate tollgate = _tables.Row<Tollgate>(npc.tollgateId);
			List<SoldierDto> monsters = StandInBattle.Monsters(_tables, npc.tollgateId);
			if (tollgate == null || monsters.Count == 0)
			{
				return Error("妖灵不在这里");
			}
			if (npc.sceneId == Config(CONFIG_BOSS_SCENE, 0))
			{
				return BossReady(session, npc, tollgate, monsters);
			}
			if (SceneBossRemain(npc.id) > 0)
			{
				return Error("Boss已被击杀，请等待刷新");
			}
			PveGameVideo video = new PveGameVideo();
			MonsterBattle(session, video, npc, tollgate, monsters);
			GameServerStub.Log("battle " + p.battle.id + " " + p.id + " vs npc " + npc.id);
			return video;
		}

		/// <summary>The role's battle named by gameId, or null.</summary>
		static StandInBattle Battle(PlayerState p, List<object> args)
		{
			return p.battle != null && !p.battle.over && p.battle.id == args[0] as string ? p.battle : null;
		}

		/// <summary>start(gameId): the next round, from the commands given (pets without one use their first skill).</summary>
		GeneralResponse PveStart(Session session, List<object> args)
		{
			StandInBattle battle = Battle(session.player, args);
			if (battle == null)
			{
				return Error("战斗已结束");
			}
			return Round(session, battle, battle.NextRound());
		}

		/// <summary>over(gameId): the battle fought out at once; answered with its last round and report.</summary>
		GeneralResponse PveOver(Session session, List<object> args)
		{
			StandInBattle battle = Battle(session.player, args);
			if (battle == null)
			{
				return Error("战斗已结束");
			}
			GameVideoRound round;
			do
			{
				round = battle.NextRound();
			}
			while (!battle.over);
			return Round(session, battle, round);
		}

		/// <summary>The round as played; the round that ends the battle carries its report.</summary>
		GeneralResponse Round(Session session, StandInBattle battle, GameVideoRound round)
		{
			if (battle.over)
			{
				GameReport report = Report(session, battle);
				// the draw the battle's end left comes before its report, which shows it
				if (session.player.draw != null && session.player.drawGameId == battle.id) round.actions.Add(session.player.draw);
				round.actions.Add(report);
			}
			return round;
		}

		/// <summary>Ends the role's battle: a won tower fight gives its floor's rewards (TowerBattleWon), another won PvE battle
		/// gives exp (player and lineup pets) and silver after the monsters' grades;
		/// a lost one leaves the role dead (PlayerState.died) when its tollgate has a relive point.</summary>
		GameReport Report(Session session, StandInBattle battle)
		{
			if (battle.video is com.obrevel.xy.modules.activitys.boss.dto.BossActivityPveGameVideo)
			{
				return BossReport(session, battle);
			}
			PlayerState p = session.player;
			PlayerGameReport mine = new PlayerGameReport();
			mine.playerDto = new ShortXYPlayerDto();
			mine.playerDto.id = p.id;
			mine.playerDto.nickname = p.nickname;
			mine.playerDto.grade = p.grade;
			mine.items = new List<ItemDto>();
			mine.petIds = new List<int>();
			mine.playerPetIds = new List<string>();
			if (battle.winId == p.id && battle.video is TowerPveGameVideo)
			{
				TowerBattleWon(session, mine);
			}
			else if (battle.winId == p.id && battle.video is PveGameVideo)
			{
				int exp = 0, silver = 0;
				foreach (SoldierDto s in battle.b.first.soldiers)
				{
					exp += 20 + s.grade * 10;
					silver += 10 + s.grade * 5;
				}
				int grade = p.grade;
				GainExp(session, exp, TRACE_BATTLE);
				mine.playerUpgrade = p.grade > grade;
				p.silver += silver;
				mine.items.Add(new ItemDto { itemId = ITEM_EXP, itemCount = exp });
				mine.items.Add(new ItemDto { itemId = ITEM_SILVER, itemCount = silver });
				mine.items.Add(new ItemDto { itemId = ITEM_PET_EXP, itemCount = exp });
				session.notifies.Add(Wealth(p, TRACE_BATTLE));
				PetsGainExp(session, battle, exp, mine.playerPetIds);
				SceneBossKilled(((PveGameVideo)battle.video).npcMonsterId, p);
				MissionMonsterBeaten(session, ((PveGameVideo)battle.video).npcMonsterId);
				CopyMonsterBeaten(session, ((PveGameVideo)battle.video).npcMonsterId);
				ActiveDone(session, ACTIVE_MONSTER_BATTLE);
			}
			else if (battle.tollgate != null && battle.tollgate.reliveSceneId != 0)
			{
				p.died = battle.tollgate;
			}
			p.battle = null;
			GameReport report = new GameReport();
			report.reports = new List<PlayerGameReport> { mine };
			GameServerStub.Log("battle " + battle.id + " over, winner " + battle.winId);
			return report;
		}

		/// <summary>Pet exp of a win: the full exp to each pet of the battle's first row as it ended (a switch brings a bench pet
		/// onto it), the bench's share of it (StaticConfig 1047, in ten-thousandths, as the report shows it) to the battle's bench.
		/// Pets that grade up are named in upgraded.</summary>
		void PetsGainExp(Session session, StandInBattle battle, int exp, List<string> upgraded)
		{
			PlayerState p = session.player;
			foreach (SoldierDto s in battle.a.first.soldiers) PetGainExp(session, FindPet(p, s.id), exp, upgraded);
			int benchExp = exp * Config(CONFIG_BENCH_PET_EXP, 0) / 10000;
			foreach (RoundSoldierDto bench in battle.a.benchs)
			{
				foreach (SoldierDto s in bench.soldiers) PetGainExp(session, FindPet(p, s.id), benchExp, upgraded);
			}
		}

		/// <summary>Adds exp to a pet, raising its grade while it has the PetGrade row's need (by its population) and stays
		/// within the grades above the role's that a pet may have (StaticConfig 1246); the pet's new exp is told (SimplePetDto),
		/// a grade-up with it (PetUpgradeNotify).</summary>
		void PetGainExp(Session session, PetDto pet, int exp, List<string> upgraded)
		{
			if (pet == null || exp <= 0) return;
			int population = Math.Max(PetRow(pet).population, 1);
			int oldGrade = pet.grade;
			pet.exp += exp;
			PetGrade row;
			while ((row = _tables.Row<PetGrade>(pet.grade)) != null && _tables.Row<PetGrade>(pet.grade + 1) != null
				&& pet.grade < session.player.grade + Config(CONFIG_PET_OVER_PLAYER_GRADE, 5)
				&& row.needExp != null && row.needExp.Count >= population && pet.exp >= row.needExp[population - 1])
			{
				pet.exp -= row.needExp[population - 1];
				pet.grade++;
			}
			if (pet.grade != oldGrade)
			{
				pet.skillPoint = SkillPoints(pet);
				Properties(pet);
				upgraded.Add(pet.id);
			}
			PetUpgradeNotify notify = new PetUpgradeNotify();
			notify.oldGrade = oldGrade;
			notify.playerPet = new SimplePetDto();
			notify.playerPet.id = pet.id;
			notify.playerPet.grade = pet.grade;
			notify.playerPet.exp = pet.exp;
			notify.playerPet.power = pet.power;
			notify.playerPet.agility = pet.agility;
			notify.playerPet.intelligence = pet.intelligence;
			notify.playerPet.endurance = pet.endurance;
			notify.playerPet.spirit = pet.spirit;
			notify.playerPet.bpDto = pet.bpDto;
			notify.playerPet.cultivationId = pet.cultivationId;
			session.notifies.Add(pet.grade == oldGrade ? (object)notify.playerPet : notify);
		}
	}
}
