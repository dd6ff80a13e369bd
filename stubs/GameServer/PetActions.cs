// Stand-in for the game server's handlers of PetService (not the real server): the role's cage and lineup, computed from
// PlayerState.Pet and the Pet/PetGrade tables.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.player.data.props;
using cn.gecko.player.data;
using cn.gecko.player.msg;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The cage's size: what a new role has, and the most it can be expanded to.</summary>
		const int CAGE_INIT_CAPABILITY = 8;
		const int CAGE_MAX_CAPABILITY = 48;

		void RegisterPet()
		{
			_handlers["/pet/enterCage"] = EnterCage;
			_handlers["/pet/lineupUpdate"] = LineupUpdate;
			_handlers["/pet/drop"] = DropPet;
			_handlers["/pet/allocate"] = Allocate;
			_handlers["/pet/follow"] = Follow;
			_handlers["/pet/unFollow"] = UnFollow;
			_handlers["/pet/refreshQualification"] = RefreshQualification;
			_handlers["/pet/replaceQualification"] = ReplaceQualification;
			_handlers["/pet/studySkill"] = StudySkill;
			_handlers["/pet/petCompose"] = PetCompose;
		}

		/// <summary>The role's pets; on the first ask after the role was made, the starter pet it chose (Hero.petId), put
		/// in the lineup's first slot.</summary>
		List<PetDto> Pets(Session session)
		{
			PlayerState p = session.player;
			if (p.pets == null)
			{
				p.pets = new List<PetDto>();
				p.petCapability = CAGE_INIT_CAPABILITY;
				Hero hero = _tables.Row<Hero>(p.heroId);
				if (hero != null && hero.petId != null && hero.petId.Count > 0)
				{
					PetDto first = NewPet(p, _tables.Row<Pet>(hero.petId[Math.Min(Math.Max(p.firstPetIndex, 0), hero.petId.Count - 1)]));
					if (first != null)
					{
						p.pets.Add(first);
						Own(session, first);
						p.firstLineup[0] = first.id;
						session.notifies.Add(Lineup(p));
					}
				}
			}
			return p.pets;
		}

		static PetDto FindPet(PlayerState p, string id)
		{
			if (p.pets == null || id == null) return null;
			return p.pets.Find(d => d.id == id);
		}

		/// <summary>A new pet of the Pet row: grade and level of the row, its qualifications in the row's ranges, its
		/// skill series at no points and its tricks.</summary>
		PetDto NewPet(PlayerState p, Pet row)
		{
			if (row == null) return null;
			PetDto dto = new PetDto();
			dto.id = p.id + "-" + (++p.nextPetNo);
			dto.petId = row.id;
			dto.name = row.name;
			dto.grade = Math.Max(row.grade, 1);
			dto.level = row.level;
			dto.moodId = row.moodId;
			dto.degree = 1;
			dto.variety = row.variety;
			dto.raceId = row.raceId;
			dto.nature = row.nature;
			dto.type = row.type;
			dto.aiId = row.gameAiId;
			dto.cultivationId = row.variety == Pet.VarietyType_God ? 1 : 0;
			dto.initPower = dto.power = Between(row.minPower, row.maxPower);
			dto.initAgility = dto.agility = Between(row.minAgility, row.maxAgility);
			dto.initIntelligence = dto.intelligence = Between(row.minIntelligence, row.maxIntelligence);
			dto.initEndurance = dto.endurance = Between(row.minEndurance, row.maxEndurance);
			dto.initSpirit = dto.spirit = Between(row.minSpirit, row.maxSpirit);
			dto.petSkillDto = new PetSkillDto();
			dto.petSkillDto.trickId = new List<int>(row.trickId ?? new List<int>());
			dto.petSkillDto.skillSeriesDtos = new List<SkillSeriesDto>();
			foreach (int series in row.skillSeriesId ?? new List<int>())
			{
				SkillSeriesDto s = new SkillSeriesDto();
				s.skillSeriesId = series;
				dto.petSkillDto.skillSeriesDtos.Add(s);
			}
			dto.equipmentDtos = new List<EquipmentDto>();
			dto.parentPetId = new List<int>();
			dto.skillPoint = SkillPoints(dto);
			Properties(dto);
			return dto;
		}

		int Between(int min, int max)
		{
			return max > min ? _random.Next(min, max + 1) : min;
		}

		/// <summary>The skill points a pet of its grade has in all (PetGrade.skillPoint of each grade up to its own, by the
		/// pet's population); what is put into its skill series counts against them.</summary>
		int SkillPoints(PetDto dto)
		{
			int population = Math.Max(PetRow(dto).population, 1);
			int points = 0;
			foreach (PetGrade g in _tables.Rows<PetGrade>())
			{
				if (g.id <= dto.grade && g.skillPoint != null && g.skillPoint.Count >= population) points += g.skillPoint[population - 1];
			}
			return points;
		}

		Pet PetRow(PetDto dto)
		{
			return _tables.Row<Pet>(dto.petId) ?? new Pet();
		}

		/// <summary>The pet's battle properties from its qualifications and grade: the base values the client grows by grade
		/// (simpleBattlePropertiesDto) and the values at its grade (bpDto).</summary>
		void Properties(PetDto dto)
		{
			SimpleBattlePropertiesDto s = new SimpleBattlePropertiesDto();
			s.maxHp = dto.endurance * 5;
			s.phyAttack = dto.power * 2;
			s.magicAttack = dto.intelligence * 2;
			s.phyDefense = dto.endurance;
			s.magicDefense = dto.spirit;
			s.treatment = dto.spirit;
			s.actionSpeed = dto.agility;
			dto.simpleBattlePropertiesDto = s;
			double growth = Math.Pow(1.05, dto.grade - 1);
			BattlePropertiesDto b = new BattlePropertiesDto();
			b.hp = b.maxHp = (int)Math.Round(s.maxHp * growth);
			b.mp = b.maxMp = (int)Math.Round(dto.spirit * 2 * growth);
			b.phyAttack = (int)Math.Round(s.phyAttack * growth);
			b.magicAttack = (int)Math.Round(s.magicAttack * growth);
			b.phyDefense = (int)Math.Round(s.phyDefense * growth);
			b.magicDefense = (int)Math.Round(s.magicDefense * growth);
			b.treatment = (int)Math.Round(s.treatment * growth);
			b.actionSpeed = (int)Math.Round(s.actionSpeed * growth);
			dto.bpDto = b;
		}

		/// <summary>The lineup as the client holds it (first and bench, each pet at its slot); empty before the role has pets.</summary>
		static LineupDto Lineup(PlayerState p)
		{
			LineupDto dto = new LineupDto();
			dto.first = LineupPets(p, p.firstLineup);
			dto.bench = LineupPets(p, p.benchLineup);
			return dto;
		}

		static List<LineupPetDto> LineupPets(PlayerState p, string[] slots)
		{
			List<LineupPetDto> list = new List<LineupPetDto>();
			for (int i = 0; i < slots.Length; i++)
			{
				PetDto pet = FindPet(p, slots[i]);
				if (pet == null) continue;
				LineupPetDto l = new LineupPetDto();
				l.petDto = pet;
				l.position = i;
				l.aiId = pet.aiId;
				list.Add(l);
			}
			return list;
		}

		/// <summary>follow(playerPetId): one of the role's pets follows it in the world; the others in the scene are told.</summary>
		GeneralResponse Follow(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PetDto pet = Pets(session).Find(d => d.id == args[0] as string);
			if (pet == null)
			{
				return Error("没有这只宠物");
			}
			p.followPetId = pet.id;
			PushFollow(session, PetRow(pet));
			return new SuccessResponse();
		}

		/// <summary>unFollow(): no pet follows the role any more.</summary>
		GeneralResponse UnFollow(Session session, List<object> args)
		{
			session.player.followPetId = null;
			PushFollow(session, null);
			return new SuccessResponse();
		}

		void PushFollow(Session session, Pet pet)
		{
			com.obrevel.xy.modules.pet.dto.PetFollowNotify notify = new com.obrevel.xy.modules.pet.dto.PetFollowNotify();
			notify.playerId = session.player.id.ToString();
			notify.petId = pet == null ? 0 : pet.id;
			notify.pet = pet;
			GameServerStub.PushToScene(session, notify);
		}

		/// <summary>enterCage(): the cage, with the follow pet.</summary>
		GeneralResponse EnterCage(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (string.IsNullOrEmpty(p.nickname))
			{
				return Error("角色未创建");
			}
			PetCageDto dto = new PetCageDto();
			dto.pets = new List<PetDto>(Pets(session));
			dto.initCapability = CAGE_INIT_CAPABILITY;
			dto.capability = p.petCapability;
			dto.maxCapability = CAGE_MAX_CAPABILITY;
			dto.followPetId = p.followPetId;
			return dto;
		}

		/// <summary>lineupUpdate("f0:f1:f2,b0:b1:b2"): the pets (each the role's, once) at their slots; a pet of population n
		/// fills n slots, at most three a side; one pet at least goes first. The lineup is pushed back as a notify.</summary>
		GeneralResponse LineupUpdate(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Pets(session);
			string[] sides = (args.Count > 0 ? args[0] as string ?? string.Empty : string.Empty).Split(',');
			if (sides.Length != 2)
			{
				return Error("阵容格式错误");
			}
			string[] first = sides[0].Split(':');
			string[] bench = sides[1].Split(':');
			if (first.Length != 3 || bench.Length != 3)
			{
				return Error("阵容格式错误");
			}
			HashSet<string> seen = new HashSet<string>();
			foreach (string[] side in new[] { first, bench })
			{
				int volume = 0;
				for (int i = 0; i < 3; i++)
				{
					if (side[i].Length == 0) { side[i] = null; continue; }
					PetDto pet = FindPet(p, side[i]);
					if (pet == null)
					{
						return Error("没有这只妖灵");
					}
					if (!seen.Add(pet.id))
					{
						return Error("同一只妖灵不能重复上阵");
					}
					volume += Math.Max(PetRow(pet).population, 1);
				}
				if (volume > 3)
				{
					return Error("阵容已满");
				}
			}
			if (Array.TrueForAll(first, id => id == null))
			{
				return Error("至少要有一只妖灵出战");
			}
			p.firstLineup = first;
			p.benchLineup = bench;
			session.notifies.Add(Lineup(p));
			return new SuccessResponse();
		}

		/// <summary>drop(playerPetId): releases a pet not in the lineup, without equipment, not the role's last.</summary>
		GeneralResponse DropPet(Session session, List<object> args)
		{
			PlayerState p = session.player;
			List<PetDto> pets = Pets(session);
			PetDto pet = FindPet(p, args.Count > 0 ? args[0] as string : null);
			if (pet == null)
			{
				return Error("没有这只妖灵");
			}
			if (Array.IndexOf(p.firstLineup, pet.id) >= 0 || Array.IndexOf(p.benchLineup, pet.id) >= 0)
			{
				return Error("已上阵的妖灵无法炼魂");
			}
			if (pet.equipmentDtos != null && pet.equipmentDtos.Count > 0)
			{
				return Error("妖灵身上有装备,无法炼魂");
			}
			if (pets.Count == 1)
			{
				return Error("您只有1个妖灵身,无法炼魂");
			}
			pets.Remove(pet);
			if (p.followPetId == pet.id) p.followPetId = null;
			return new SuccessResponse();
		}
	
		/// <summary>allocate(playerPetId, "series:points,..."): each of the pet's skill series to the points given (one of its
		/// SkillSeries thresholds, never fewer than it has), within the pet's skill points.</summary>
		GeneralResponse Allocate(Session session, List<object> args)
		{
			PetDto pet = FindPet(session.player, args.Count > 0 ? args[0] as string : null);
			if (pet == null)
			{
				return Error("没有这只妖灵");
			}
			Dictionary<int, int> points = new Dictionary<int, int>();
			foreach (string pair in (args.Count > 1 ? args[1] as string ?? string.Empty : string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] kv = pair.Split(':');
				int series, point;
				if (kv.Length != 2 || !int.TryParse(kv[0], out series) || !int.TryParse(kv[1], out point))
				{
					return Error("技能加点格式错误");
				}
				points[series] = point;
			}
			int total = 0;
			foreach (SkillSeriesDto s in pet.petSkillDto.skillSeriesDtos)
			{
				int point = points.ContainsKey(s.skillSeriesId) ? points[s.skillSeriesId] : s.skillPoint;
				SkillSeries row = _tables.Row<SkillSeries>(s.skillSeriesId);
				if (point < s.skillPoint || (point > 0 && (row == null || row.skillPoint == null || !row.skillPoint.Contains(point))))
				{
					return Error("技能加点错误");
				}
				total += point;
			}
			foreach (int series in points.Keys)
			{
				if (!pet.petSkillDto.skillSeriesDtos.Exists(s => s.skillSeriesId == series))
				{
					return Error("妖灵没有这个技能系");
				}
			}
			if (total > pet.skillPoint)
			{
				return Error("您的剩余技能点不足");
			}
			foreach (SkillSeriesDto s in pet.petSkillDto.skillSeriesDtos)
			{
				if (points.ContainsKey(s.skillSeriesId)) s.skillPoint = points[s.skillSeriesId];
			}
			return new SuccessResponse();
		}
	
		/// <summary>TraceType row: what resetting a pet's qualifications took.</summary>
		const int TRACE_PET_RESET = 3212;

		/// <summary>refreshQualification(playerPetId): takes the pet level's PetLevel.propsCount (1 without a row) of the
		/// qualification prop (StaticConfig 1241), the shortfall paid in gold at the prop's price, and rolls new
		/// qualifications in the Pet row's ranges; they wait for replaceQualification. Answers them.</summary>
		GeneralResponse RefreshQualification(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PetDto pet = FindPet(p, args[0] as string);
			if (pet == null)
			{
				return Error("没有这只妖灵");
			}
			Pet row = PetRow(pet);
			int propsId = Config(1241, 24101);
			PetLevel level = _tables.Row<PetLevel>(row.level);
			int need = level != null ? level.propsCount : 1;
			int lack = Math.Max(0, need - p.BagCount(propsId));
			RealItem props = _tables.Row<GeneralItem>(propsId) as RealItem;
			int gold = lack * (props != null ? props.buyPrice : 0);
			if (p.gold < gold)
			{
				return Error("资质丹数量不足，元宝不足");
			}
			if (need - lack > 0)
			{
				session.notifies.Add(p.BagTake(propsId, need - lack, TRACE_PET_RESET));
			}
			if (gold > 0)
			{
				p.gold -= gold;
				session.notifies.Add(Wealth(p, TRACE_PET_RESET));
			}
			PetQualificationDto q = new PetQualificationDto();
			q.nature = pet.nature;
			q.power = Between(row.minPower, row.maxPower);
			q.agility = Between(row.minAgility, row.maxAgility);
			q.intelligence = Between(row.minIntelligence, row.maxIntelligence);
			q.endurance = Between(row.minEndurance, row.maxEndurance);
			q.spirit = Between(row.minSpirit, row.maxSpirit);
			p.petQualifications[pet.id] = q;
			return q;
		}

		/// <summary>replaceQualification(playerPetId): the rolled qualifications become the pet's initial ones (what it grew
		/// besides is kept). Answers the pet.</summary>
		GeneralResponse ReplaceQualification(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PetDto pet = FindPet(p, args[0] as string);
			PetQualificationDto q;
			if (pet == null || !p.petQualifications.TryGetValue(pet.id, out q))
			{
				return Error("请先洗点");
			}
			p.petQualifications.Remove(pet.id);
			pet.nature = q.nature;
			pet.power += q.power - pet.initPower;
			pet.agility += q.agility - pet.initAgility;
			pet.intelligence += q.intelligence - pet.initIntelligence;
			pet.endurance += q.endurance - pet.initEndurance;
			pet.spirit += q.spirit - pet.initSpirit;
			pet.initPower = q.power;
			pet.initAgility = q.agility;
			pet.initIntelligence = q.intelligence;
			pet.initEndurance = q.endurance;
			pet.initSpirit = q.spirit;
			Properties(pet);
			return pet;
		}
	
		/// <summary>TraceType row: a skill book a pet studied.</summary>
		const int TRACE_PET_STUDY = 3213;

		/// <summary>studySkill(playerPetId, itemId): the pet learns the skill series of the bag's skill book (Props of logic
		/// 23), at no points, and the book is taken; a pet at its population's skillLimit forgets one of its series at
		/// random for it. Answers what it forgot and learned.</summary>
		GeneralResponse StudySkill(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PetDto pet = FindPet(p, args[0] as string);
			if (pet == null)
			{
				return Error("没有这只妖灵");
			}
			int itemId = Convert.ToInt32(args[1]);
			Props book = _tables.Row<GeneralItem>(itemId) as Props;
			PropsParam_23 param = book != null ? book.propsParam as PropsParam_23 : null;
			if (param == null || p.BagCount(itemId) == 0)
			{
				return Error("没有这本技能书");
			}
			List<SkillSeriesDto> series = pet.petSkillDto.skillSeriesDtos;
			if (series.Exists(s => s.skillSeriesId == param.skillSeriesId))
			{
				return Error("妖灵已经领悟了这个技能");
			}
			StudySkillBackDto back = new StudySkillBackDto();
			back.petId = pet.id;
			back.delSkill = new List<int>();
			back.studySkills = new List<SkillSeriesDto>();
			PetPopulation population = _tables.Row<PetPopulation>(Math.Max(PetRow(pet).population, 1));
			if (population != null && population.skillLimit > 0 && series.Count >= population.skillLimit)
			{
				SkillSeriesDto forgot = series[_random.Next(series.Count)];
				series.Remove(forgot);
				back.delSkill.Add(forgot.skillSeriesId);
			}
			SkillSeriesDto learned = new SkillSeriesDto();
			learned.skillSeriesId = param.skillSeriesId;
			series.Add(learned);
			back.studySkills.Add(learned);
			session.notifies.Add(p.BagTake(itemId, 1, TRACE_PET_STUDY));
			return back;
		}
	
		/// <summary>TraceType row: what mixing two pets took and gave.</summary>
		const int TRACE_PET_COMPOSE = 3214;

		/// <summary>What two parents can make, as the client's PetMixRule shows it: a special recipe first (the two pets,
		/// or a pet with a pet of a race; its own material), then for each parent's race the wild pet with the highest
		/// resultValue not above the parents' summed materialValue (else the lowest); at most three, each once. Each
		/// result is { petId, materialId, materialNum } (material 0: the result pet's own).</summary>
		List<int[]> MixResults(PetDto positive, PetDto negative)
		{
			List<int[]> results = new List<int[]>();
			PetSpecialPetCompose pair = _tables.Rows<PetSpecialPetCompose>().Find(c => (c.petId1 == positive.petId && c.petId2 == negative.petId) || (c.petId1 == negative.petId && c.petId2 == positive.petId));
			PetSpecialRaceCompose race = pair != null ? null : _tables.Rows<PetSpecialRaceCompose>().Find(c => (c.petId == positive.petId && c.raceId == negative.raceId) || (c.petId == negative.petId && c.raceId == positive.raceId));
			if (pair != null) results.Add(new[] { pair.resultPetId, pair.composeMaterialId, pair.composeMaterialNum });
			if (race != null) results.Add(new[] { race.resultPetId, race.composeMaterialId, race.composeMaterialNum });
			int value = PetRow(positive).materialValue + PetRow(negative).materialValue;
			foreach (int raceId in new[] { positive.raceId, negative.raceId })
			{
				if (results.Count >= 3) break;
				Pet best = null, lowest = null;
				foreach (Pet pet in _tables.Rows<Pet>())
				{
					if (pet.raceId != raceId || pet.variety != Pet.VarietyType_Ghost || pet.resultValue <= 0) continue;
					if (pet.resultValue <= value && (best == null || pet.resultValue > best.resultValue)) best = pet;
					if (lowest == null || pet.resultValue < lowest.resultValue) lowest = pet;
				}
				Pet result = best ?? lowest;
				if (result != null && !results.Exists(r => r[0] == result.id)) results.Add(new[] { result.id, 0, 0 });
			}
			return results;
		}

		/// <summary>A prop's count taken from the bag, or its gold price added to gold when the bag has too few.</summary>
		void PropOrGold(PlayerState p, int propsId, int count, List<int[]> take, ref int gold)
		{
			if (propsId <= 0 || count <= 0) return;
			if (p.BagCount(propsId) >= count)
			{
				take.Add(new[] { propsId, count });
				return;
			}
			RealItem props = _tables.Row<GeneralItem>(propsId) as RealItem;
			gold += (count - p.BagCount(propsId)) * (props != null ? props.buyPrice : 0);
			if (p.BagCount(propsId) > 0) take.Add(new[] { propsId, p.BagCount(propsId) });
		}

		/// <summary>petCompose(yinPlayerPetId, yangPlayerPetId, "series;...", "petId;degree", lockPlayerPetId, selectNature,
		/// cashIntimate): the negative and the positive pet (neither wearing equipment) make one of their MixResults (or,
		/// locked, the locked parent's kind), with the chosen skill series (of the result or the parents, at most its
		/// population + 2) at no points, the degree asked (at most the parents' larger) and the nature chosen (3: at random).
		/// Takes the result's silver (composeDeSilver) and material, the parents' missing intimacy in gold (StaticConfig
		/// 1303 each, when cashIntimate), the nature and lock props (StaticConfig 1253, 1254) or their gold; the parents go,
		/// the new pet takes the lineup slot of the first parent found there. Answers what went and came.</summary>
		GeneralResponse PetCompose(Session session, List<object> args)
		{
			PlayerState p = session.player;
			List<PetDto> pets = Pets(session);
			PetDto yin = FindPet(p, args[0] as string);
			PetDto yang = FindPet(p, args[1] as string);
			if (yin == null || yang == null || yin == yang)
			{
				return Error("请选择阴阳两只妖灵");
			}
			if (yin.nature == 1 || yang.nature == 2)
			{
				return Error("妖灵的阴阳不符");
			}
			if ((yin.equipmentDtos != null && yin.equipmentDtos.Count > 0) || (yang.equipmentDtos != null && yang.equipmentDtos.Count > 0))
			{
				return Error("妖灵身上有装备,无法合成");
			}
			string[] asked = (args[3] as string ?? string.Empty).Split(';');
			int petId, degree;
			if (asked.Length != 2 || !int.TryParse(asked[0], out petId) || !int.TryParse(asked[1], out degree) || degree > Math.Max(yin.degree, yang.degree))
			{
				return Error("没有这个合成结果");
			}
			string lockId = args[4] as string;
			PetDto locked = string.IsNullOrEmpty(lockId) ? null : (lockId == yin.id ? yin : lockId == yang.id ? yang : null);
			int[] result = MixResults(yang, yin).Find(r => r[0] == petId);
			if (!string.IsNullOrEmpty(lockId))
			{
				result = locked != null && locked.petId == petId ? new[] { petId, 0, 0 } : null;
			}
			Pet row = _tables.Row<Pet>(petId);
			if (result == null || row == null)
			{
				return Error("没有这个合成结果");
			}
			List<int> skills = new List<int>();
			foreach (string id in (args[2] as string ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int series;
				if (!int.TryParse(id, out series) || skills.Contains(series) || !((row.skillSeriesId ?? new List<int>()).Contains(series)
					|| yin.petSkillDto.skillSeriesDtos.Exists(s => s.skillSeriesId == series) || yang.petSkillDto.skillSeriesDtos.Exists(s => s.skillSeriesId == series)))
				{
					return Error("技能选择错误");
				}
				skills.Add(series);
			}
			if (skills.Count == 0 || skills.Count > row.population + 2)
			{
				return Error("技能选择错误");
			}
			int gold = 0;
			int missing = Math.Max(0, PetRow(yin).composeIntimate - yin.intimate) + Math.Max(0, PetRow(yang).composeIntimate - yang.intimate);
			if (missing > 0 && !Convert.ToBoolean(args[6]))
			{
				return Error("妖灵亲密度不足");
			}
			gold += missing * Config(1303, 1);
			List<int[]> take = new List<int[]>();
			int materialId = result[1] > 0 ? result[1] : row.composeMateridlId;
			int materialNum = result[1] > 0 ? result[2] : row.composeMaterialNum;
			if (materialId > 0 && p.BagCount(materialId) < materialNum)
			{
				return Error("合成材料不足");
			}
			if (materialId > 0 && materialNum > 0) take.Add(new[] { materialId, materialNum });
			int nature = Convert.ToInt32(args[5]);
			if (nature != 3) PropOrGold(p, Config(1253, 0), 1, take, ref gold);
			if (locked != null) PropOrGold(p, Config(1254, 0), 1, take, ref gold);
			if (p.silver < row.composeDeSilver)
			{
				return Error("您的铜贝不足");
			}
			if (p.gold < gold)
			{
				return Error("元宝不足");
			}
			p.silver -= row.composeDeSilver;
			p.gold -= gold;
			PackItemNotify bag = null;
			foreach (int[] t in take) bag = p.BagTake(t[0], t[1], TRACE_PET_COMPOSE, bag);
			if (bag != null) session.notifies.Add(bag);
			session.notifies.Add(Wealth(p, TRACE_PET_COMPOSE));

			PetDto made = NewPet(p, row);
			made.degree = Math.Max(degree, 1);
			made.nature = nature == 3 ? 1 + _random.Next(2) : nature;
			made.petSkillDto.skillSeriesDtos = skills.ConvertAll(id => new SkillSeriesDto { skillSeriesId = id });
			made.parentPetId = new List<int> { yin.petId, yang.petId };
			PetComposeResultDto dto = new PetComposeResultDto();
			dto.success = true;
			dto.removePlayerPetIds = new List<string> { yang.id, yin.id };
			dto.addPlayerPets = new PetAddNotify();
			dto.addPlayerPets.traceTypeId = TRACE_PET_COMPOSE;
			dto.addPlayerPets.pets = new List<PetDto> { made };
			dto.addPlayerPets.lineupPets = new List<SimpleLineupPetDto>();
			foreach (PetDto parent in new[] { yang, yin })
			{
				pets.Remove(parent);
				if (p.followPetId == parent.id) p.followPetId = null;
				foreach (string[] side in new[] { p.firstLineup, p.benchLineup })
				{
					int slot = Array.IndexOf(side, parent.id);
					if (slot < 0) continue;
					side[slot] = null;
					if (dto.addPlayerPets.lineupPets.Count > 0) continue;
					side[slot] = made.id;
					dto.addPlayerPets.lineupPets.Add(new SimpleLineupPetDto { id = made.id, position = slot, first = side == p.firstLineup, aiId = made.aiId });
				}
			}
			pets.Add(made);
			Own(session, made);
			return dto;
		}
	}
}
