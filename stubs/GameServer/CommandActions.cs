// Stand-in for the game server's CommandService handlers (not the real server): the commands of the role's pets for
// the next round of its battle (skill and target, AI, switching pets), a catch and a flee, checked against the battle and its tollgate.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterCommandService()
		{
			_handlers["/command/skillTarget"] = CommandSkillTarget;
			_handlers["/command/ai"] = CommandAi;
			_handlers["/command/replacePet"] = CommandReplacePet;
			_handlers["/command/catchPet"] = CommandCatchPet;
			_handlers["/command/flee"] = CommandFlee;
		}

		/// <summary>The role's battle named by args[0] whose next round is args[1], or why not.</summary>
		static StandInBattle CommandBattle(PlayerState p, List<object> args, out string refused)
		{
			StandInBattle battle = Battle(p, args);
			refused = battle == null ? "战斗已结束" : Convert.ToInt32(args[1]) != battle.round + 1 ? "回合已过" : null;
			return refused == null ? battle : null;
		}

		/// <summary>skillTarget(gameId, round, "soldierId:skillId:targetId,..."): once every living pet has its command, the
		/// round may start (GameStartNotify).</summary>
		GeneralResponse CommandSkillTarget(Session session, List<object> args)
		{
			string refused;
			StandInBattle battle = CommandBattle(session.player, args, out refused);
			if (battle == null)
			{
				return Error(refused);
			}
			foreach (string command in (args[2] as string ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = command.Split(':');
				int skillId;
				if (parts.Length != 3 || !int.TryParse(parts[1], out skillId))
				{
					return Error("指令错误");
				}
				refused = battle.Command(battle.SideOf(session.player.id), parts[0], skillId, parts[2]);
				if (refused != null)
				{
					return Error(refused);
				}
			}
			if (battle.Commanded(battle.SideOf(session.player.id)))
			{
				session.notifies.Add(new GameStartNotify());
			}
			return new SuccessResponse();
		}

		/// <summary>ai(gameId, round, soldierId, aiId): the pet fights by that AI (a GameAi row) from now on.</summary>
		GeneralResponse CommandAi(Session session, List<object> args)
		{
			string refused;
			StandInBattle battle = CommandBattle(session.player, args, out refused);
			if (battle == null)
			{
				return Error(refused);
			}
			string soldierId = args[2] as string;
			int aiId = Convert.ToInt32(args[3]);
			if (!battle.IsOn(battle.SideOf(session.player.id), soldierId) || _tables.Row<com.obrevel.xy.modules.game.data.GameAi>(aiId) == null)
			{
				return Error("没有这个战术");
			}
			battle.ai[soldierId] = aiId;
			return new SuccessResponse();
		}

		/// <summary>replacePet(gameId, round, "f0:f1:f2,b0:b1:b2"): the role's pets of the battle in new places, each once, at
		/// most three in population a side, one living pet at least in the first row; the next round starts by showing them.</summary>
		GeneralResponse CommandReplacePet(Session session, List<object> args)
		{
			string refused;
			StandInBattle battle = CommandBattle(session.player, args, out refused);
			if (battle == null)
			{
				return Error(refused);
			}
			string[] sides = (args[2] as string ?? string.Empty).Split(',');
			if (sides.Length != 2)
			{
				return Error("阵容格式错误");
			}
			List<SoldierDto> all = battle.All(battle.a);
			List<SoldierDto>[] rows = { new List<SoldierDto>(), new List<SoldierDto>() };
			for (int i = 0; i < 2; i++)
			{
				int volume = 0;
				foreach (string id in sides[i].Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries))
				{
					SoldierDto s = all.Find(x => x.id == id);
					if (s == null || rows[0].Contains(s) || rows[1].Contains(s))
					{
						return Error("没有这只妖灵");
					}
					rows[i].Add(s);
					com.obrevel.xy.modules.pet.data.Pet pet = _tables.Row<com.obrevel.xy.modules.pet.data.Pet>(s.petId);
					volume += Math.Max(pet != null ? pet.population : 1, 1);
				}
				if (volume > 3)
				{
					return Error("阵容已满");
				}
			}
			if (!rows[0].Exists(s => !s.dead))
			{
				return Error("首发妖灵不能全部死亡");
			}
			battle.Replace(rows[0], rows[1]);
			return new SuccessResponse();
		}

		/// <summary>catchPet(gameId, round, soldierId): a wild monster of a catchable tollgate; the chance is the monster's
		/// catch rate plus half the hp share it has lost; the cage must have room and the role the pact its kind costs. Caught: a new pet of its kind joins the
		/// cage (PetAddNotify) and the battle ends; missed: the monsters take their turn.</summary>
		GeneralResponse CommandCatchPet(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string refused;
			StandInBattle battle = CommandBattle(p, args, out refused);
			if (battle == null)
			{
				return Error(refused);
			}
			SoldierDto target = battle.Find(args[2] as string);
			if (target == null || target.dead || !battle.IsOn(battle.b, target.id) || target.monsterId == 0)
			{
				return Error("只能捕捉野生妖灵");
			}
			if (battle.tollgate == null || !battle.tollgate.catchable)
			{
				return Error("这里的妖灵无法捕捉");
			}
			List<PetDto> pets = Pets(session);
			if (pets.Count >= p.petCapability)
			{
				return Error("妖笼空间不足");
			}
			com.obrevel.xy.modules.pet.data.Pet kind = _tables.Row<com.obrevel.xy.modules.pet.data.Pet>(target.petId);
			if (kind != null && p.pact < kind.pact)
			{
				return Error("契印力不足");
			}
			Monster monster = _tables.Row<Monster>(target.monsterId);
			int chance = (monster != null ? monster.catchRate : 0) + 50 * (target.maxHp - target.hp) / Math.Max(1, target.maxHp);
			if (_random.Next(100) < chance)
			{
				PetDto pet = NewPet(p, kind);
				if (kind != null) p.pact -= kind.pact;
				session.notifies.Add(Wealth(p, TRACE_BATTLE));
				pets.Add(pet);
				Own(session, pet);
				PetAddNotify add = new PetAddNotify();
				add.pets = new List<PetDto> { pet };
				add.lineupPets = new List<SimpleLineupPetDto>();
				add.traceTypeId = TRACE_BATTLE;
				session.notifies.Add(add);
				battle.Stop(p.id);
				p.battle = null;
				GameServerStub.Log("battle " + battle.id + " caught pet " + target.petId);
				CatchPetResult result = new CatchPetResult();
				result.success = true;
				result.petId = target.petId;
				result.id = target.id;
				return result;
			}
			return Round(session, battle, battle.NextRound(Idle(battle)));
		}

		/// <summary>flee(gameId): away by the tollgate's flee rate (a percentage); a failed flee lets the other side act (that
		/// round follows as a notify).</summary>
		GeneralResponse CommandFlee(Session session, List<object> args)
		{
			PlayerState p = session.player;
			StandInBattle battle = Battle(p, args);
			if (battle == null)
			{
				return Error("战斗已结束");
			}
			FleeDto dto = new FleeDto();
			dto.gameId = battle.id;
			dto.success = battle.tollgate != null && _random.Next(100) < battle.tollgate.fleeRate;
			if (dto.success)
			{
				battle.Stop(battle.b.playerId);
				p.battle = null;
				GameServerStub.Log("battle " + battle.id + " fled");
			}
			else
			{
				GameVideoRound round = battle.NextRound(Idle(battle));
				if (battle.over)
				{
					round.actions.Add(Report(session, battle));
				}
				session.notifies.Add(round);
			}
			return dto;
		}

		/// <summary>Side A's soldiers: they do nothing in a round spent on a catch or a flee.</summary>
		static List<string> Idle(StandInBattle battle)
		{
			return battle.a.first.soldiers.ConvertAll(s => s.id);
		}
	}
}
