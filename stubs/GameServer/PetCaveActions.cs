// Stand-in for the game server's handlers of the PetService actions of the handbook and the cave (not the real server):
// a pet summoned from the handbook with its call props, and the Lingxi Beidou holes (PetGrowthHole/PetGrowthTool tables).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;

namespace GameServer
{
	public partial class Actions
	{
		const int TRACE_HANDBOOK_CALL = 3203;
		const int TRACE_PET_GROWTH = 3204;
		/// <summary>A Lingxi Beidou hole gives its exp in ticks of this many seconds of its cooldown (StaticConfig 1275).</summary>
		const int CONFIG_GROWTH_TICK = 1275;
		/// <summary>The refill of a hole's aura costs its resetGold for each started block of this many ms left.</summary>
		const long GROWTH_RESET_BLOCK = 300000;
		const int VIP_HOLE_ID = 1;

		void RegisterPetCave()
		{
			_handlers["/pet/call"] = HandbookCall;
			_handlers["/pet/petGrowthEnter"] = PetGrowthEnter;
			_handlers["/pet/openPetGrowthHole"] = OpenPetGrowthHole;
			_handlers["/pet/petGrowth"] = PetGrowth;
			_handlers["/pet/resetPetGrowthHole"] = ResetPetGrowthHole;
		}

		/// <summary>call(petId): a pet of a kind the role owns (or has unlocked by grade) summoned with the kind's call props;
		/// those missing are paid in gold at the prop's price. The cage must hold it.</summary>
		GeneralResponse HandbookCall(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Pet row = _tables.Row<Pet>(args.Count > 0 ? Convert.ToInt32(args[0]) : 0);
			if (row == null || row.callOfPropId <= 0)
			{
				return Error("该妖灵无法召唤");
			}
			List<PetDto> pets = Pets(session);
			if (!p.ownedPetKinds.Contains(row.id) && !(row.unlockGrade > 0 && p.grade >= row.unlockGrade))
			{
				return Error("尚未获得该妖灵");
			}
			if (pets.Count >= p.petCapability)
			{
				return Error("妖笼空间不足");
			}
			int have = Math.Min(p.BagCount(row.callOfPropId), row.callOfPropCount);
			cn.gecko.player.data.RealItem prop = _tables.Row<cn.gecko.player.data.GeneralItem>(row.callOfPropId) as cn.gecko.player.data.RealItem;
			int gold = (row.callOfPropCount - have) * (prop != null ? prop.buyPrice : 0);
			if (p.gold < gold)
			{
				return Error("元宝不足");
			}
			if (have > 0)
			{
				session.notifies.Add(p.BagTake(row.callOfPropId, have, TRACE_HANDBOOK_CALL));
			}
			if (gold > 0)
			{
				p.gold -= gold;
				session.notifies.Add(Wealth(p, TRACE_HANDBOOK_CALL));
			}
			PetDto pet = NewPet(p, row);
			pets.Add(pet);
			Own(session, pet);
			PetAddNotify add = new PetAddNotify();
			add.pets = new List<PetDto>();
			add.lineupPets = new List<SimpleLineupPetDto>();
			add.traceTypeId = TRACE_HANDBOOK_CALL;
			add.pets.Add(pet);
			session.notifies.Add(add);
			return new SuccessResponse();
		}

		/// <summary>The role's holes: those that cost nothing to open are open from the start.</summary>
		Dictionary<int, long> GrowthHoles(PlayerState p)
		{
			foreach (PetGrowthHole hole in _tables.Rows<PetGrowthHole>())
			{
				if (hole.id != VIP_HOLE_ID && hole.openConsumeGold <= 0 && !p.growthHoles.ContainsKey(hole.id))
				{
					p.growthHoles[hole.id] = 0;
				}
			}
			return p.growthHoles;
		}

		/// <summary>The VIP hole is open while the role's VIP row opens it.</summary>
		bool GrowthHoleOpen(PlayerState p, int holeId)
		{
			if (holeId == VIP_HOLE_ID)
			{
				Vip vip = _tables.Row<Vip>(p.vipId);
				return vip != null && vip.openVipHole;
			}
			return GrowthHoles(p).ContainsKey(holeId);
		}

		PlayerPetGrowthDto Growth(PlayerState p, PetGrowthHole hole)
		{
			PlayerPetGrowthDto dto = new PlayerPetGrowthDto();
			dto.holeId = hole.id;
			dto.hasOpen = GrowthHoleOpen(p, hole.id);
			long until;
			dto.lastCdTimes = p.growthHoles.TryGetValue(hole.id, out until) ? until : 0;
			return dto;
		}

		/// <summary>petGrowthEnter(): every hole, open or not, with the end of its cooldown.</summary>
		GeneralResponse PetGrowthEnter(Session session, List<object> args)
		{
			PlayerPetGrowthsDto dto = new PlayerPetGrowthsDto();
			dto.growths = new List<PlayerPetGrowthDto>();
			GrowthHoles(session.player);
			foreach (PetGrowthHole hole in _tables.Rows<PetGrowthHole>())
			{
				dto.growths.Add(Growth(session.player, hole));
			}
			return dto;
		}

		/// <summary>openPetGrowthHole(holeId): the next hole of the chain (its previous one open), for its gold.</summary>
		GeneralResponse OpenPetGrowthHole(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PetGrowthHole hole = _tables.Row<PetGrowthHole>(args.Count > 0 ? Convert.ToInt32(args[0]) : 0);
			if (hole == null || hole.id == VIP_HOLE_ID)
			{
				return Error("没有这个孔洞");
			}
			if (GrowthHoleOpen(p, hole.id))
			{
				return Error("孔洞已开启");
			}
			if (hole.preHoleId > 0 && !GrowthHoleOpen(p, hole.preHoleId))
			{
				return Error("需要先开启前一个孔洞");
			}
			if (p.gold < hole.openConsumeGold)
			{
				return Error("元宝不足");
			}
			p.gold -= hole.openConsumeGold;
			p.growthHoles[hole.id] = 0;
			session.notifies.Add(Wealth(p, TRACE_PET_GROWTH));
			return Growth(p, hole);
		}

		/// <summary>petGrowth(playerPetId, holeId, toolId): the pet takes the open hole's aura, which then refills for the
		/// hole's cooldown: exp for each tick of the cooldown (its grade's petGrowBaseExp times the hole's and the tool's
		/// rates, as the client shows it) and the hole's intimacy times the tool's; the tool's gold and silver are taken.</summary>
		GeneralResponse PetGrowth(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PetDto pet = FindPet(p, args.Count > 0 ? args[0] as string : null);
			PetGrowthHole hole = _tables.Row<PetGrowthHole>(args.Count > 1 ? Convert.ToInt32(args[1]) : 0);
			PetGrowthTool tool = _tables.Row<PetGrowthTool>(args.Count > 2 ? Convert.ToInt32(args[2]) : 0);
			if (pet == null || hole == null || tool == null)
			{
				return Error("参数错误");
			}
			if (!GrowthHoleOpen(p, hole.id))
			{
				return Error("孔洞尚未开启");
			}
			long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			long until;
			if (p.growthHoles.TryGetValue(hole.id, out until) && until > now)
			{
				return Error("灵气补充中");
			}
			if (tool.vip && p.vipId <= 0)
			{
				return Error("您不是VIP");
			}
			if (p.gold < tool.consumeGold)
			{
				return Error("元宝不足");
			}
			if (p.silver < tool.consumeSilver)
			{
				return Error("银币不足");
			}
			int population = Math.Max(PetRow(pet).population, 1);
			int ticks = hole.cdTime / 300;
			if (hole.cdTime % Config(CONFIG_GROWTH_TICK, 300) > 0) ticks++;
			long exp = 0;
			long petExp = pet.exp;
			int grade = pet.grade;
			for (int i = 0; i < ticks; i++)
			{
				PetGrade row = _tables.Row<PetGrade>(grade);
				if (row == null) break;
				long add = (long)Math.Ceiling(row.petGrowBaseExp * (hole.addRateMulit / 10000.0) * (tool.rateMulit / 10000.0));
				exp += add;
				petExp += add;
				while (row != null && _tables.Row<PetGrade>(grade + 1) != null && petExp >= row.needExp[population - 1])
				{
					petExp -= row.needExp[population - 1];
					grade++;
					row = _tables.Row<PetGrade>(grade);
				}
			}
			List<string> upgraded = new List<string>();
			PetGainExp(session, pet, (int)exp, upgraded);
			pet.intimate += (int)(hole.intimate * (tool.intimateMulit / 10000.0f) + 0.5f);
			PetIntimateNotify intimate = new PetIntimateNotify();
			intimate.playerPetId = pet.id;
			intimate.intimate = pet.intimate;
			session.notifies.Add(intimate);
			if (tool.consumeGold > 0 || tool.consumeSilver > 0)
			{
				p.gold -= tool.consumeGold;
				p.silver -= tool.consumeSilver;
				session.notifies.Add(Wealth(p, TRACE_PET_GROWTH));
			}
			p.growthHoles[hole.id] = now + hole.cdTime * 1000L;
			return Growth(p, hole);
		}

		/// <summary>resetPetGrowthHole(holeId): the hole's aura refilled at once, for its resetGold for each started five
		/// minutes of the cooldown left.</summary>
		GeneralResponse ResetPetGrowthHole(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PetGrowthHole hole = _tables.Row<PetGrowthHole>(args.Count > 0 ? Convert.ToInt32(args[0]) : 0);
			long until;
			long left = hole != null && p.growthHoles.TryGetValue(hole.id, out until) ? until - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() : 0;
			if (left <= 0)
			{
				return Error("灵气充沛，无需恢复");
			}
			int gold = (int)((left + GROWTH_RESET_BLOCK - 1) / GROWTH_RESET_BLOCK) * hole.resetGold;
			if (p.gold < gold)
			{
				return Error("元宝不足");
			}
			p.gold -= gold;
			p.growthHoles[hole.id] = 0;
			session.notifies.Add(Wealth(p, TRACE_PET_GROWTH));
			return Growth(p, hole);
		}
	}
}
