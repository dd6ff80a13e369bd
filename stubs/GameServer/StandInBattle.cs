// Stand-in for the game server's battle (not the real server's battle rules): a plain turn battle between two sides of
// soldiers made from Pet, Monster, SkillSeries and Skill rows; each round every living soldier, fastest first, uses its
// commanded skill on its target (or its first skill on the first living enemy), and the video round says what happened.
// Any service that starts a battle (wild monster, tollgate, copy, arena, PvP) builds its sides here.
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;

namespace GameServer
{
	public class StandInBattle
	{
		/// <summary>A round limit: past it the defending side wins.</summary>
		public const int MAX_ROUND = 30;
		static int s_NextId;

		public readonly string id;
		/// <summary>Side A (the player who started it) and side B (a monster group "npc..." or another player).</summary>
		public readonly ContingentDto a;
		public readonly ContingentDto b;
		public readonly GameVideo video;
		public int round;
		public bool over;
		public string winId;
		/// <summary>The tollgate fought, when the other side is one (its flee and catch rules).</summary>
		public com.obrevel.xy.modules.scene.data.Tollgate tollgate;
		/// <summary>Rounds after which side B wins (a boss fight is shorter).</summary>
		public int maxRound = MAX_ROUND;
		/// <summary>Soldier id -> the AI (GameAi row) it fights by when it has no command: its strongest skill on the weakest enemy.</summary>
		public readonly Dictionary<string, int> ai = new Dictionary<string, int>();
		/// <summary>The roles watching the battle: each round played is pushed to them too.</summary>
		public readonly HashSet<string> watchers = new HashSet<string>();
		/// <summary>The roles that have started the next round (a fight of two roles plays it once both have).</summary>
		public readonly HashSet<string> ready = new HashSet<string>();
		/// <summary>True when side A's lineup changed since the last round: the next round starts by showing it.</summary>
		bool _lineupChanged;
		/// <summary>Soldier id -> (skill id, target soldier id) given for the next round.</summary>
		readonly Dictionary<string, KeyValuePair<int, string>> _commands = new Dictionary<string, KeyValuePair<int, string>>();
		readonly StaticTables _tables;

		/// <summary>The video the client plays (already holding both sides), side A the one named first.</summary>
		public StandInBattle(StaticTables tables, GameVideo video, ContingentDto a, ContingentDto b)
		{
			_tables = tables;
			id = "g" + System.Threading.Interlocked.Increment(ref s_NextId);
			this.a = a;
			this.b = b;
			this.video = video;
			video.id = id;
			video.createId = a.playerId;
			video.AContingent = a;
			video.BContingent = b;
			video.maxRound = MAX_ROUND;
			video.proccess = new GameVideoProcess();
			video.proccess.gameVideoRounds = new List<GameVideoRound>();
		}

		/// <summary>A side of one player or monster group: its front row of soldiers and its bench (none when empty).</summary>
		public static ContingentDto Side(string playerId, string nickname, int grade, List<SoldierDto> soldiers, List<SoldierDto> bench = null)
		{
			ContingentDto c = new ContingentDto();
			c.playerId = playerId;
			c.nickname = nickname;
			c.grade = grade;
			c.first = new RoundSoldierDto();
			c.first.soldiers = soldiers;
			c.benchs = new List<RoundSoldierDto>();
			if (bench != null && bench.Count > 0) c.benchs.Add(new RoundSoldierDto { soldiers = bench });
			return c;
		}

		/// <summary>The role's side: the pets of its lineup (first row and bench, PlayerState.Pet), each as its soldier.</summary>
		public static ContingentDto Side(PlayerState p)
		{
			return Side(p.id, p.nickname, p.grade, Lineup(p, p.firstLineup), Lineup(p, p.benchLineup));
		}

		static List<SoldierDto> Lineup(PlayerState p, string[] slots)
		{
			List<SoldierDto> soldiers = new List<SoldierDto>();
			foreach (string petId in slots)
			{
				PetDto pet = p.pets != null && petId != null ? p.pets.Find(d => d.id == petId) : null;
				if (pet != null) soldiers.Add(Soldier(pet));
			}
			return soldiers;
		}

		/// <summary>A pet of the role as a soldier: its own id, grade, properties at its grade, skill series, tricks and AI.</summary>
		public static SoldierDto Soldier(PetDto pet)
		{
			SoldierDto s = new SoldierDto();
			s.id = pet.id;
			s.petId = pet.petId;
			s.name = pet.name;
			s.grade = pet.grade;
			s.hp = s.maxHp = pet.bpDto.maxHp;
			s.mp = s.maxMp = pet.bpDto.maxMp;
			s.phyAttack = pet.bpDto.phyAttack;
			s.magicAttack = pet.bpDto.magicAttack;
			s.phyDefense = pet.bpDto.phyDefense;
			s.magicDefense = pet.bpDto.magicDefense;
			s.actionSpeed = pet.bpDto.actionSpeed;
			s.skillSeriesIds = pet.petSkillDto.skillSeriesDtos.ConvertAll(x => x.skillSeriesId);
			s.trickIds = new List<int>(pet.petSkillDto.trickId ?? new List<int>());
			s.gameAiId = pet.aiId;
			s.cultivationId = pet.cultivationId;
			s.buffStates = new List<com.obrevel.xy.modules.buff.dto.RoundBuffState>();
			return s;
		}

		/// <summary>The monsters of a tollgate (Monster rows naming it), front seat first, as soldiers.</summary>
		public static List<SoldierDto> Monsters(StaticTables tables, int tollgateId)
		{
			List<Monster> monsters = tables.Rows<Monster>().FindAll(m => m.tollgateId == tollgateId);
			monsters.Sort((x, y) => x.seat.CompareTo(y.seat));
			List<SoldierDto> soldiers = new List<SoldierDto>();
			foreach (Monster m in monsters)
			{
				SoldierDto s = Soldier(tables, "m" + m.id + "-" + soldiers.Count, m.petId, m.grade, m.id);
				if (!string.IsNullOrEmpty(m.name)) s.name = m.name;
				soldiers.Add(s);
			}
			return soldiers;
		}

		/// <summary>A monster's soldier of a pet row at a grade: its properties grow from the pet's base values (at least 10 each) with the grade.</summary>
		public static SoldierDto Soldier(StaticTables tables, string id, int petId, int grade, int monsterId)
		{
			Pet pet = tables.Row<Pet>(petId) ?? new Pet();
			int power = Math.Max(pet.minPower, 10), agility = Math.Max(pet.minAgility, 10), intelligence = Math.Max(pet.minIntelligence, 10);
			int endurance = Math.Max(pet.minEndurance, 10), spirit = Math.Max(pet.minSpirit, 10);
			SoldierDto s = new SoldierDto();
			s.id = id;
			s.petId = petId;
			s.monsterId = monsterId;
			s.name = pet.name;
			s.grade = grade;
			s.hp = s.maxHp = 50 + endurance * 5 + grade * 20;
			s.mp = s.maxMp = 20 + spirit * 3;
			s.phyAttack = power * 2 + grade * 3;
			s.magicAttack = intelligence * 2 + grade * 3;
			s.phyDefense = endurance + grade * 2;
			s.magicDefense = spirit + grade * 2;
			s.actionSpeed = agility + grade;
			s.skillSeriesIds = pet.skillSeriesId != null ? new List<int>(pet.skillSeriesId) : new List<int>();
			s.trickIds = new List<int>();
			s.buffStates = new List<com.obrevel.xy.modules.buff.dto.RoundBuffState>();
			return s;
		}

		/// <summary>The skills of a soldier: those of its skill series, in order.</summary>
		public List<int> Skills(SoldierDto s)
		{
			List<int> skills = new List<int>();
			foreach (int seriesId in s.skillSeriesIds ?? new List<int>())
			{
				SkillSeries series = _tables.Row<SkillSeries>(seriesId);
				if (series != null && series.skillId != null) skills.AddRange(series.skillId);
			}
			return skills;
		}

		public SoldierDto Find(string soldierId)
		{
			foreach (ContingentDto side in new[] { a, b })
			{
				foreach (SoldierDto s in side.first.soldiers)
				{
					if (s.id == soldierId) return s;
				}
			}
			return null;
		}

		/// <summary>The side of the role (B when it is not A's).</summary>
		public ContingentDto SideOf(string playerId)
		{
			return a.playerId == playerId ? a : b;
		}

		public bool IsOn(ContingentDto side, string soldierId)
		{
			return side.first.soldiers.Exists(s => s.id == soldierId);
		}

		static List<SoldierDto> Living(ContingentDto side)
		{
			return side.first.soldiers.FindAll(s => !s.dead);
		}

		/// <summary>Checks and keeps one soldier's command for the next round; null when taken, else why not.</summary>
		public string Command(ContingentDto side, string soldierId, int skillId, string targetId)
		{
			SoldierDto s = Find(soldierId);
			if (s == null || !IsOn(side, soldierId) || s.dead) return "没有这只妖灵";
			if (skillId != 0 && !Skills(s).Contains(skillId)) return "妖灵没有这个技能";
			SoldierDto target = Find(targetId);
			if (target == null || target.dead) return "目标不存在";
			_commands[soldierId] = new KeyValuePair<int, string>(skillId, targetId);
			return null;
		}

		/// <summary>True when every living soldier of the side has its command.</summary>
		public bool Commanded(ContingentDto side)
		{
			return Living(side).TrueForAll(s => _commands.ContainsKey(s.id));
		}

		/// <summary>Side A's pets in new places (the same pets, first row and bench): none of those sent out may be commanded.</summary>
		public void Replace(List<SoldierDto> first, List<SoldierDto> bench)
		{
			a.first.soldiers = first;
			a.benchs = new List<RoundSoldierDto>();
			if (bench.Count > 0) a.benchs.Add(new RoundSoldierDto { soldiers = bench });
			_commands.Clear();
			_lineupChanged = true;
		}

		/// <summary>All of a side's soldiers, first row then bench.</summary>
		public List<SoldierDto> All(ContingentDto side)
		{
			List<SoldierDto> all = new List<SoldierDto>(side.first.soldiers);
			foreach (RoundSoldierDto bench in side.benchs) all.AddRange(bench.soldiers);
			return all;
		}

		/// <summary>The lineup action that shows side A's new places: its first row and bench by soldier id.</summary>
		GameVideoLineupAction LineupAction()
		{
			GameVideoLineupAction action = new GameVideoLineupAction();
			action.shortContingent = new ShortContingentDto();
			action.shortContingent.playerId = a.playerId;
			action.shortContingent.first = Short(a.first.soldiers);
			action.shortContingent.benchs = a.benchs.ConvertAll(r => Short(r.soldiers));
			return action;
		}

		static ShortRoundSoldierDto Short(List<SoldierDto> soldiers)
		{
			ShortRoundSoldierDto r = new ShortRoundSoldierDto();
			r.soldiers = soldiers.ConvertAll(s => new ShortSoldierDto { id = s.id });
			return r;
		}

		/// <summary>Plays the next round: side A's soldiers that do nothing this round (a catch, a failed flee) are named in idle.</summary>
		public GameVideoRound NextRound(ICollection<string> idle = null)
		{
			GameVideoRound r = new GameVideoRound();
			r.count = ++round;
			r.actions = new List<GameVideoAction>();
			if (_lineupChanged) r.actions.Add(LineupAction());
			_lineupChanged = false;
			List<SoldierDto> order = new List<SoldierDto>(Living(a));
			order.AddRange(Living(b));
			// fastest first; side A first among equals (a stable sort keeps the listed order)
			List<SoldierDto> sorted = new List<SoldierDto>(order);
			sorted.Sort((x, y) => y.actionSpeed != x.actionSpeed ? y.actionSpeed.CompareTo(x.actionSpeed) : order.IndexOf(x).CompareTo(order.IndexOf(y)));
			foreach (SoldierDto s in sorted)
			{
				if (s.dead || (idle != null && idle.Contains(s.id))) continue;
				ContingentDto enemies = IsOn(a, s.id) ? b : a;
				if (Living(enemies).Count == 0) break;
				r.actions.Add(Act(s, enemies));
			}
			_commands.Clear();
			if (Living(b).Count == 0) End(r, a.playerId);
			else if (Living(a).Count == 0 || round >= maxRound) End(r, b.playerId);
			foreach (string watcher in watchers) GameServerStub.PushTo(watcher, r);
			return r;
		}

		void End(GameVideoRound r, string winner)
		{
			over = r.over = true;
			winId = r.winId = winner;
		}

		/// <summary>Ends the battle at once (a flee, a caught pet) with the given winner.</summary>
		public void Stop(string winner)
		{
			over = true;
			winId = winner;
		}

		/// <summary>A skill's power for the soldier: its targetHp as a percentage; 100 for a plain attack; 0 when it lacks the mp.</summary>
		int Power(int skillId, SoldierDto s)
		{
			Skill skill = skillId != 0 ? _tables.Row<Skill>(skillId) : null;
			int parsed;
			if (skill == null) return 100;
			if (skill.mp > s.mp) return 0;
			return int.TryParse(skill.targetHp, out parsed) ? parsed : 100;
		}

		/// <summary>One soldier's action: damage = attack x skill power (the skill's targetHp, a percentage; 100 for a plain
		/// attack) - defence / 2, at least 1; a magic skill (type 2) uses magic attack and defence and costs its mp.</summary>
		GameVideoGeneralAction Act(SoldierDto s, ContingentDto enemies)
		{
			KeyValuePair<int, string> command;
			int skillId = 0;
			SoldierDto target = null;
			if (_commands.TryGetValue(s.id, out command))
			{
				skillId = command.Key;
				target = Find(command.Value);
			}
			else
			{
				List<int> skills = Skills(s);
				if (skills.Count > 0) skillId = skills[0];
				if (ai.ContainsKey(s.id))
				{
					foreach (int other in skills)
					{
						if (Power(other, s) > Power(skillId, s)) skillId = other;
					}
					target = Living(enemies).Find(e => Living(enemies).TrueForAll(o => o.hp >= e.hp));
				}
			}
			if (target == null || target.dead || !IsOn(enemies, target.id)) target = Living(enemies)[0];
			Skill skill = skillId != 0 ? _tables.Row<Skill>(skillId) : null;
			if (skill != null && skill.mp > s.mp) skill = null;
			int power = Power(skill != null ? skill.id : 0, s);
			bool magic = skill != null && skill.type == 2;
			int attack = magic ? s.magicAttack : s.phyAttack;
			int defence = magic ? target.magicDefense : target.phyDefense;
			int damage = Math.Min(target.hp, Math.Max(1, attack * power / 100 - defence / 2));
			target.hp -= damage;
			target.dead = target.hp <= 0;

			GameVideoGeneralAction action = new GameVideoGeneralAction();
			action.skillId = skill != null ? skill.id : 0;
			action.trigger = new GameVideoActionTrigger();
			action.trigger.id = s.id;
			action.originalTargetIdSet = new List<string> { target.id };
			action.allTargetState = new List<GameVideoTargetState>();
			ActionState hit = new ActionState();
			hit.id = target.id;
			hit.hp = -damage;
			hit.dead = target.dead;
			action.allTargetState.Add(hit);
			if (skill != null && skill.mp > 0)
			{
				s.mp -= skill.mp;
				ActionState cost = new ActionState();
				cost.id = s.id;
				cost.mp = -skill.mp;
				action.allTargetState.Add(cost);
			}
			return action;
		}
	}
}
