// Stand-in for the game server's handlers of PetEquipmentService (not the real server): intensifying the equipment in the bag,
// and a pet's wearing and taking off equipment.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>TraceType row: a cost taken or a result given by intensifying.</summary>
		const int TRACE_INTENSIFY = 2105;
		/// <summary>TraceType row: equipment put on or taken off a pet.</summary>
		const int TRACE_PET_EQUIPMENT = 3211;

		void RegisterPetEquipment()
		{
			_handlers["/petEquipment/star"] = StarEquipment;
			_handlers["/petEquipment/decompose"] = DecomposeEquipment;
			_handlers["/petEquipment/identify"] = IdentifyEquipment;
			_handlers["/petEquipment/wear"] = WearEquipment;
			_handlers["/petEquipment/takeoff"] = TakeOffEquipment;
		}

		/// <summary>The EquipmentDto of the bag's equipment with this uniqueId, or null.</summary>
		static EquipmentDto BagEquipment(PlayerState p, string uniqueId)
		{
			PackItemDto stack = p.BagFindUnique(uniqueId);
			return stack != null ? stack.extra as EquipmentDto : null;
		}

		/// <summary>The stack of the equipment goes to the client again, as it is now.</summary>
		static PackItemNotify EquipmentChanged(PlayerState p, string uniqueId, PackItemNotify notify)
		{
			notify = notify ?? new PackItemNotify { updateItems = new List<PackItemDto>(), deleteItems = new List<int>(), traceTypeId = TRACE_INTENSIFY };
			notify.updateItems.Add(PlayerState.BagCopy(p.BagFindUnique(uniqueId)));
			return notify;
		}

		/// <summary>star(playerEquipmentId, cash): rising star by the equipment's EquipmentStar row: its props (or, with cash,
		/// their gold price) and its silver are taken; by the row's successRate (of 10000) the star rises one, else falls to
		/// failToId; the star's extra holes are added. Answers the equipment.</summary>
		GeneralResponse StarEquipment(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string uniqueId = args[0] as string;
			bool cash = Convert.ToBoolean(args[1]);
			EquipmentDto equipment = BagEquipment(p, uniqueId);
			if (equipment == null)
			{
				return Error("装备不存在");
			}
			EquipmentStar star = _tables.Row<EquipmentStar>(equipment.equipmentExtraDto.starId);
			EquipmentStar next = star != null ? _tables.Row<EquipmentStar>(star.id + 1) : null;
			if (star == null || star.propsId == 0 || next == null)
			{
				return Error("该装备已经升星达上限");
			}
			RealItem props = _tables.Row<GeneralItem>(star.propsId) as RealItem;
			int gold = cash && props != null ? props.buyPrice * star.propsAmount : 0;
			if (!cash && p.BagCount(star.propsId) < star.propsAmount)
			{
				return Error((props != null ? props.name : "材料") + "不足，无法升星");
			}
			if (p.silver < star.silver)
			{
				return Error("银币不足");
			}
			if (p.gold < gold)
			{
				return Error("元宝不足");
			}
			PackItemNotify notify = cash ? null : p.BagTake(star.propsId, star.propsAmount, TRACE_INTENSIFY);
			p.silver -= star.silver;
			p.gold -= gold;
			EquipmentStar to = _random.Next(10000) < star.successRate ? next : (_tables.Row<EquipmentStar>(star.failToId) ?? star);
			equipment.equipmentExtraDto.starId = to.id;
			equipment.equipmentExtraDto.highStar = to.high;
			equipment.equipmentExtraDto.lowStar = to.low;
			if (to.id > star.id)
			{
				equipment.equipmentExtraDto.holeCount += to.plusHoleCount;
			}
			session.notifies.Add(EquipmentChanged(p, uniqueId, notify));
			session.notifies.Add(Wealth(p, TRACE_INTENSIFY));
			return equipment;
		}

		/// <summary>decompose(playerEquipmentIds): the bag's equipment so named (comma separated) are broken up into their
		/// FallItem rows' items (each by its rate of 10000); refused, nothing taken, when one is not in the bag, has no
		/// fall row, or what it gives does not fit.</summary>
		GeneralResponse DecomposeEquipment(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string[] ids = (args[0] as string ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (ids.Length == 0)
			{
				return Error("请放入要分解的装备");
			}
			List<PackItemDto> before = p.BagSnapshot();
			PackItemNotify notify = null;
			foreach (string id in ids)
			{
				PackItemDto stack = p.BagFindUnique(id);
				Equipment row = stack != null ? _tables.Row<GeneralItem>(stack.itemId) as Equipment : null;
				FallItem fall = row != null ? _tables.Row<FallItem>(row.fallItemId) : null;
				if (fall == null)
				{
					p.BagRestore(before);
					return Error(row == null ? "装备不存在" : "此装备不可分解!");
				}
				notify = p.BagTakeAt(stack.index, 1, TRACE_INTENSIFY, notify);
				for (int i = 0; i < fall.itemId.Count; i++)
				{
					if (_random.Next(10000) >= fall.itemRate[i]) continue;
					if (p.BagAdd(_tables, fall.itemId[i], fall.itemCount[i], TRACE_INTENSIFY, notify) == null)
					{
						p.BagRestore(before);
						return Error("背包已满，请先整理背包");
					}
				}
			}
			session.notifies.Add(notify);
			return new SuccessResponse();
		}

		/// <summary>identify(playerEquipmentId, cash): by the EquipmentQuality row of the equipment's quality its props (or,
		/// with cash, their gold price) and its silver are taken, and one more extra property is found: an XYProperty the
		/// equipment has not yet, its effect up to the equipment's first main effect. Refused when the quality can't be
		/// identified, when all its extraCount are found, or without the cost. Answers the equipment.</summary>
		GeneralResponse IdentifyEquipment(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string uniqueId = args[0] as string;
			bool cash = Convert.ToBoolean(args[1]);
			EquipmentDto equipment = BagEquipment(p, uniqueId);
			Equipment row = equipment != null ? _tables.Row<GeneralItem>(equipment.equipmentId) as Equipment : null;
			if (row == null)
			{
				return Error("装备不存在");
			}
			EquipmentQuality quality = _tables.Row<EquipmentQuality>(row.quality);
			if (quality == null || quality.propsId == 0)
			{
				return Error("此装备无法鉴定");
			}
			List<ExtraPropertyDto> found = equipment.equipmentExtraDto.extraPropertyList;
			List<XYProperty> left = _tables.Rows<XYProperty>().FindAll(x => !found.Exists(f => f.id == x.id));
			if (found.Count >= row.extraCount || left.Count == 0)
			{
				return Error("该装备已全部鉴定");
			}
			RealItem props = _tables.Row<GeneralItem>(quality.propsId) as RealItem;
			int gold = cash && props != null ? props.buyPrice * quality.propsAmount : 0;
			if (!cash && p.BagCount(quality.propsId) < quality.propsAmount)
			{
				return Error("缺少" + (props != null ? props.name : "材料") + (quality.propsAmount - p.BagCount(quality.propsId)) + "个,无法鉴定");
			}
			if (p.silver < quality.silver)
			{
				return Error("银币不足");
			}
			if (p.gold < gold)
			{
				return Error("元宝不足");
			}
			PackItemNotify notify = cash ? null : p.BagTake(quality.propsId, quality.propsAmount, TRACE_INTENSIFY);
			p.silver -= quality.silver;
			p.gold -= gold;
			ExtraPropertyDto extra = new ExtraPropertyDto();
			extra.id = left[_random.Next(left.Count)].id;
			int most = row.mainPropertyEffect != null && row.mainPropertyEffect.Count > 0 ? row.mainPropertyEffect[0] : 1;
			extra.effect = 1 + _random.Next(Math.Max(1, most));
			found.Add(extra);
			session.notifies.Add(EquipmentChanged(p, uniqueId, notify));
			session.notifies.Add(Wealth(p, TRACE_INTENSIFY));
			return equipment;
		}
	
		/// <summary>Whether the pet's grade has opened the part (PetGrade.openEquipmentPart of its grade or one below) and its
		/// population has it (PetPopulation.parts).</summary>
		bool PartOpen(PetDto pet, int part)
		{
			PetPopulation population = _tables.Row<PetPopulation>(Math.Max(PetRow(pet).population, 1));
			if (population == null || population.parts == null || !population.parts.Contains(part)) return false;
			return _tables.Rows<PetGrade>().Exists(g => g.id <= pet.grade && g.openEquipmentPart != null && g.openEquipmentPart.Contains(part));
		}

		/// <summary>wear(playerPetId, "index,..."): the pet puts on the bag's equipment in those slots, each on its part (open
		/// by the pet's grade and population; a weapon of the pet's type or common); what it wore there goes back to the bag
		/// in the freed slot. Refused, nothing changed, on any one that can't. Answers the pet.</summary>
		GeneralResponse WearEquipment(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PetDto pet = FindPet(p, args[0] as string);
			if (pet == null)
			{
				return Error("没有这只妖灵");
			}
			List<PackItemDto> stacks = new List<PackItemDto>();
			foreach (string index in (args[1] as string ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int slot;
				PackItemDto stack = int.TryParse(index, out slot) ? p.BagAt(slot) : null;
				Equipment row = stack != null ? _tables.Row<GeneralItem>(stack.itemId) as Equipment : null;
				if (row == null || !(stack.extra is EquipmentDto) || stacks.Contains(stack))
				{
					return Error("装备不存在");
				}
				if (!PartOpen(pet, row.partType))
				{
					return Error("妖灵等级不足，该部位未开启");
				}
				if (row.partType == PET_EQUIPMENT_WEAPON && row.type != pet.type && row.type != EQUIPMENT_COMMON)
				{
					return Error("妖灵不能装备这类武器");
				}
				if (stacks.Exists(s => ((Equipment)_tables.Row<GeneralItem>(s.itemId)).partType == row.partType))
				{
					return Error("同一部位只能穿一件装备");
				}
				stacks.Add(stack);
			}
			if (stacks.Count == 0)
			{
				return Error("请选择装备");
			}
			PackItemNotify notify = null;
			foreach (PackItemDto stack in stacks)
			{
				EquipmentDto wear = (EquipmentDto)stack.extra;
				int part = ((Equipment)_tables.Row<GeneralItem>(stack.itemId)).partType;
				notify = p.BagTakeAt(stack.index, 1, TRACE_PET_EQUIPMENT, notify);
				EquipmentDto old = pet.equipmentDtos.Find(e => WornPart(e) == part);
				if (old != null)
				{
					pet.equipmentDtos.Remove(old);
					p.BagPutAt(stack.index, Unworn(old), TRACE_PET_EQUIPMENT, notify);
				}
				pet.equipmentDtos.Add(wear);
			}
			session.notifies.Add(notify);
			return pet;
		}

		/// <summary>takeoff(playerPetId, "uniqueId,..."): the pet's equipment so named goes back to the bag, each in a free
		/// slot; refused, nothing changed, when one is not worn by it or the bag has too few free slots. Answers the pet.</summary>
		GeneralResponse TakeOffEquipment(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PetDto pet = FindPet(p, args[0] as string);
			if (pet == null)
			{
				return Error("没有这只妖灵");
			}
			List<EquipmentDto> off = new List<EquipmentDto>();
			foreach (string id in (args[1] as string ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				EquipmentDto worn = pet.equipmentDtos.Find(e => e.uniqueId == id);
				if (worn == null || off.Contains(worn))
				{
					return Error("妖灵没有穿这件装备");
				}
				off.Add(worn);
			}
			if (off.Count == 0)
			{
				return Error("请选择装备");
			}
			if (p.bagCapability - p.BagUsed(_tables) < off.Count)
			{
				return Error("背包空间不足");
			}
			PackItemNotify notify = null;
			foreach (EquipmentDto worn in off)
			{
				pet.equipmentDtos.Remove(worn);
				notify = p.BagPutAt(-1, Unworn(worn), TRACE_PET_EQUIPMENT, notify);
			}
			session.notifies.Add(notify);
			return pet;
		}

		const int PET_EQUIPMENT_WEAPON = 0;
		const int EQUIPMENT_COMMON = 2;

		int WornPart(EquipmentDto e)
		{
			Equipment row = _tables.Row<GeneralItem>(e.equipmentId) as Equipment;
			return row != null ? row.partType : -1;
		}

		/// <summary>A bag stack holding the worn equipment again.</summary>
		PackItemDto Unworn(EquipmentDto e)
		{
			PackItemDto s = new PackItemDto();
			s.itemId = e.equipmentId;
			s.count = 1;
			s.uniqueId = e.uniqueId;
			s.extra = e;
			RealItem row = _tables.Row<GeneralItem>(e.equipmentId) as RealItem;
			s.bindType = row != null ? row.bindType : 0;
			return s;
		}
	}
}
