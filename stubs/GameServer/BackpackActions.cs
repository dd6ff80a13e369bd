// Stand-in for the game server's handlers of BackpackService (not the real server): the bag, using and selling its items.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.data.props;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The ItemConfig row of the items a new role finds in its bag.</summary>
		const int ITEMCONFIG_NEW_ROLE = 21001;
		/// <summary>TraceType rows: why the bag or the wealth changed.</summary>
		const int TRACE_NEW_ROLE_ITEMS = 2101;
		const int TRACE_APPLY = 2102;
		const int TRACE_SOLD = 2103;
		const int TRACE_EXPAND = 2106;
		/// <summary>StaticConfig rows of the bag's expansion: first capacity, most capacity, the rise of a slot's gold
		/// (of 10000 a slot) and a slot's base gold, the one-click price.</summary>
		const int CONFIG_BACKPACK_INIT = 1000;
		const int CONFIG_BACKPACK_MAX = 1001;
		const int CONFIG_BACKPACK_RATE = 1086;
		const int CONFIG_BACKPACK_FLAT = 1087;
		const int CONFIG_AUTO_MAX_BACKPACK = 1317;

		void RegisterBackpack()
		{
			_handlers["/backpack/getBackpack"] = GetBackpack;
			_handlers["/backpack/apply"] = ApplyItem;
			_handlers["/backpack/sold"] = SoldItem;
			_handlers["/backpack/expandCapability"] = ExpandCapability;
			_handlers["/backpack/autoMaxBackpack"] = AutoMaxBackpack;
			_handlers["/backpack/applyToPet"] = ApplyToPet;
		}

		/// <summary>applyToPet(itemIndex, count, playerPetId): a pet exp prop (logic 42) fed to one of the role's pets: its
		/// exp (PetGainExp, which tells a grade-up); the props are taken and the pet answered.</summary>
		GeneralResponse ApplyToPet(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int index = Convert.ToInt32(args[0]);
			int count = Convert.ToInt32(args[1]);
			PackItemDto stack = p.BagAt(index);
			if (stack == null)
			{
				return Error("物品不存在");
			}
			Props props = _tables.Row<GeneralItem>(stack.itemId) as Props;
			if (props == null || !(props.propsParam is PropsParam_42))
			{
				return Error("该物品不能对妖灵使用");
			}
			com.obrevel.xy.modules.pet.dto.PetDto pet = FindPet(p, args.Count > 2 ? args[2] as string : null);
			if (pet == null)
			{
				return Error("没有这只妖灵");
			}
			if (count < 1 || stack.count < count)
			{
				return Error("物品数量不足");
			}
			PetGainExp(session, pet, ((PropsParam_42)props.propsParam).exp * count, new List<string>());
			session.notifies.Insert(0, p.BagTakeAt(index, count, TRACE_APPLY));
			return pet;
		}

		/// <summary>getBackpack(): the role's stacks and capacity (a new role first gets its start items).</summary>
		GeneralResponse GetBackpack(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (!p.bagStarted)
			{
				p.bagStarted = true;
				ItemConfig start = _tables.Row<ItemConfig>(ITEMCONFIG_NEW_ROLE);
				for (int i = 0; start != null && i < start.itemId.Count; i++)
				{
					p.BagAdd(_tables, start.itemId[i], start.itemCount[i], TRACE_NEW_ROLE_ITEMS);
				}
			}
			BackpackDto dto = new BackpackDto();
			dto.dtos = p.bag.ConvertAll(PlayerState.BagCopy);
			dto.capability = p.bagCapability;
			dto.maxCapability = p.bagMaxCapability;
			return dto;
		}

		/// <summary>apply(itemIndex, count): uses count of the stack's prop, by its logic: a gift (ItemConfig) puts its
		/// items in the bag (refused when they don't fit), a buff prop puts its buff on the role; the props are taken.</summary>
		GeneralResponse ApplyItem(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int index = Convert.ToInt32(args[0]);
			int count = Convert.ToInt32(args[1]);
			PackItemDto stack = p.BagAt(index);
			if (stack == null)
			{
				return Error("物品不存在");
			}
			Props props = _tables.Row<GeneralItem>(stack.itemId) as Props;
			if (props == null || props.useScope != XYItem.UseScope_Backpack)
			{
				return Error("该物品不能使用");
			}
			if (count < 1 || stack.count < count)
			{
				return Error("物品数量不足");
			}
			if (count > 1 && !props.batchUseable)
			{
				return Error("该物品不能批量使用");
			}
			if (p.grade < props.levelLowerLimit)
			{
				return Error("等级不足，" + props.levelLowerLimit + "级才能使用");
			}
			if (props.propsParam is PropsParam_31) return UseTreasureMap(session, stack, (PropsParam_31)props.propsParam);
			List<PackItemDto> before = p.BagSnapshot();
			PackItemNotify notify = p.BagTakeAt(index, count, TRACE_APPLY);
			if (props.propsParam is PropsParam_18)
			{
				ItemConfig gift = _tables.Row<ItemConfig>(((PropsParam_18)props.propsParam).itemConfigId);
				for (int i = 0; gift != null && i < gift.itemId.Count; i++)
				{
					if (p.BagAdd(_tables, gift.itemId[i], gift.itemCount[i] * count, TRACE_APPLY, notify) == null)
					{
						p.BagRestore(before);
						return Error("背包已满，请先整理背包");
					}
				}
			}
			if (props.propsParam is PropsParam_32)
			{
				List<com.obrevel.xy.modules.pet.dto.PetDto> pets = Pets(session);
				com.obrevel.xy.modules.pet.data.Pet row = _tables.Row<com.obrevel.xy.modules.pet.data.Pet>(((PropsParam_32)props.propsParam).petId);
				if (row == null || pets.Count + count > p.petCapability)
				{
					p.BagRestore(before);
					return Error("妖笼空间不足");
				}
				com.obrevel.xy.modules.pet.dto.PetAddNotify add = new com.obrevel.xy.modules.pet.dto.PetAddNotify();
				add.pets = new List<com.obrevel.xy.modules.pet.dto.PetDto>();
				add.lineupPets = new List<com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto>();
				add.traceTypeId = TRACE_APPLY;
				for (int i = 0; i < count; i++)
				{
					com.obrevel.xy.modules.pet.dto.PetDto pet = NewPet(p, row);
					pets.Add(pet);
					Own(session, pet);
					add.pets.Add(pet);
				}
				session.notifies.Add(add);
			}
			int buffId = 0;
			int buffTime = 0;
			if (props.propsParam is PropsParam_22)
			{
				buffId = ((PropsParam_22)props.propsParam).buffId;
				buffTime = ((PropsParam_22)props.propsParam).buffTime;
			}
			if (props.propsParam is PropsParam_33)
			{
				buffId = ((PropsParam_33)props.propsParam).buffId;
				buffTime = ((PropsParam_33)props.propsParam).buffTime;
			}
			if (buffId != 0)
			{
				PlayerBuffNotify buff = new PlayerBuffNotify();
				buff.buffId = buffId;
				buff.opType = PlayerBuffNotify.PlayerBuffOpType_AddOrUpdate;
				buff.remainTime = (long)buffTime * count * 1000;
				p.buffUntil[buffId] = DateTime.Now.AddMilliseconds(buff.remainTime);
				session.notifies.Add(buff);
			}
			session.notifies.Insert(0, notify);
			return new SuccessResponse();
		}

		/// <summary>sold(itemIndex, amount): the stack's item sold back for its sale price (silver).</summary>
		GeneralResponse SoldItem(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int index = Convert.ToInt32(args[0]);
			int amount = Convert.ToInt32(args[1]);
			PackItemDto stack = p.BagAt(index);
			if (stack == null)
			{
				return Error("物品不存在");
			}
			RealItem item = _tables.Row<GeneralItem>(stack.itemId) as RealItem;
			if (item == null || item.salePrice < 0)
			{
				return Error("该物品不能出售");
			}
			PackItemNotify notify = p.BagTakeAt(index, amount, TRACE_SOLD);
			if (notify == null)
			{
				return Error("物品数量不足");
			}
			p.silver += item.salePrice * amount;
			session.notifies.Add(notify);
			session.notifies.Add(Wealth(p, TRACE_SOLD));
			return new SuccessResponse();
		}

		float BagConfig(int id)
		{
			StaticConfig row = _tables.Row<StaticConfig>(id);
			float value;
			return row != null && float.TryParse(row.value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0f;
		}

		/// <summary>The gold of count more slots from capability on: each slot the rise of its place past the first
		/// capacity, plus the base, rounded up (as the client's dialog shows it).</summary>
		int ExpandGold(int capability, int count)
		{
			int gold = 0;
			for (int k = 0; k < count; k++)
			{
				gold += (int)Math.Ceiling((capability + k - BagConfig(CONFIG_BACKPACK_INIT)) * BagConfig(CONFIG_BACKPACK_RATE) / 10000 + BagConfig(CONFIG_BACKPACK_FLAT));
			}
			return gold;
		}

		/// <summary>The new capacity goes to the client (BackpackCapabillityNotify) with the gold left.</summary>
		void CapabilityChanged(Session session, PlayerState p, int old)
		{
			BackpackCapabillityNotify notify = new BackpackCapabillityNotify();
			notify.oldCapability = old;
			notify.newCapability = p.bagCapability;
			session.notifies.Add(notify);
			session.notifies.Add(Wealth(p, TRACE_EXPAND));
		}

		/// <summary>expandCapability(size): size more slots for their gold; refused past the most or without the gold.</summary>
		GeneralResponse ExpandCapability(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int size = Convert.ToInt32(args[0]);
			if (size < 1 || p.bagCapability + size > p.bagMaxCapability)
			{
				return Error("背包容量已经是最大");
			}
			int gold = ExpandGold(p.bagCapability, size);
			if (p.gold < gold)
			{
				return Error("元宝不足");
			}
			int old = p.bagCapability;
			p.gold -= gold;
			p.bagCapability += size;
			CapabilityChanged(session, p, old);
			return new SuccessResponse();
		}

		/// <summary>autoMaxBackpack(): the bag at its most for the one-click price, less the gold its earlier
		/// expansions cost (given back when that is more).</summary>
		GeneralResponse AutoMaxBackpack(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.bagCapability >= p.bagMaxCapability)
			{
				return Error("背包容量已经是最大");
			}
			int init = (int)BagConfig(CONFIG_BACKPACK_INIT);
			int pay = (int)BagConfig(CONFIG_AUTO_MAX_BACKPACK) - ExpandGold(init, p.bagCapability - init);
			if (p.gold < pay)
			{
				return Error("元宝不足");
			}
			int old = p.bagCapability;
			p.gold -= pay;
			p.bagCapability = p.bagMaxCapability;
			CapabilityChanged(session, p, old);
			return new SuccessResponse();
		}
	}
}
