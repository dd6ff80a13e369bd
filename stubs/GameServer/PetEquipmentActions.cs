// Stand-in for the game server's handlers of PetEquipmentService (not the real server): intensifying the equipment in the bag.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>TraceType row: a cost taken or a result given by intensifying.</summary>
		const int TRACE_INTENSIFY = 2105;

		void RegisterPetEquipment()
		{
			_handlers["/petEquipment/star"] = StarEquipment;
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
	}
}
