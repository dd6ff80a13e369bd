// Stand-in for the game server's handlers of PetEquipmentService (not the real server): the intensify screen's gems
// (embed, take out, move, compose) and merging the star of one equipment into another.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>TraceType rows whose codes the client's gem screens look for.</summary>
		const int TRACE_GEM_PICK = 2107;
		const int TRACE_GEM_MIX_LOST = 2108;
		const int TRACE_GEM_MIX_GAIN = 2109;
		/// <summary>StaticConfig row: how many gems of a grade make one of the next.</summary>
		const int CONFIG_GEM_MIX_COUNT = 1056;

		void RegisterIntensify()
		{
			_handlers["/petEquipment/embedGem"] = EmbedGem;
			_handlers["/petEquipment/pickGem"] = PickGem;
			_handlers["/petEquipment/moveGem"] = MoveGem;
			_handlers["/petEquipment/compose"] = ComposeGem;
			_handlers["/petEquipment/autoCompose"] = AutoComposeGem;
			_handlers["/petEquipment/moveStar"] = MoveStar;
		}

		/// <summary>The compose screen follows the bag's notifies only while its request is pending: they go before the answer.</summary>
		static void NotifyBeforeAnswer(Session session, object notify)
		{
			if (!GameServerStub.PushTo(session.player.id, notify))
			{
				session.notifies.Add(notify);
			}
		}

		/// <summary>The equipment with this uniqueId: in the bag, or worn by a pet (then that pet), or null.</summary>
		static EquipmentDto AnyEquipment(PlayerState p, string uniqueId, out PetDto pet)
		{
			pet = null;
			EquipmentDto equipment = BagEquipment(p, uniqueId);
			for (int i = 0; equipment == null && p.pets != null && i < p.pets.Count; i++)
			{
				equipment = p.pets[i].equipmentDtos.Find(e => e.uniqueId == uniqueId);
				pet = equipment != null ? p.pets[i] : null;
			}
			return equipment;
		}

		/// <summary>The client is told of the equipment as it is now: its bag stack, or the pet that wears it (with the
		/// bag's other changes).</summary>
		static void EquipmentNotify(Session session, string uniqueId, PetDto pet, PackItemNotify notify)
		{
			if (pet == null)
			{
				notify = EquipmentChanged(session.player, uniqueId, notify);
			}
			if (notify != null)
			{
				session.notifies.Add(notify);
			}
			if (pet != null)
			{
				session.notifies.Add(pet);
			}
		}

		static EmbedGemProertyDto EmbedAt(EquipmentDto equipment, int position)
		{
			return equipment.equipmentExtraDto.embedGemList.Find(g => g.position == position);
		}

		/// <summary>embedGem(playerEquipmentId, index, position): one gem of the bag's stack at index is set into the
		/// equipment's (in the bag or worn) hole at position (an open hole, empty). Answers the equipment.</summary>
		GeneralResponse EmbedGem(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string uniqueId = args[0] as string;
			int index = Convert.ToInt32(args[1]);
			int position = Convert.ToInt32(args[2]);
			PetDto pet;
			EquipmentDto equipment = AnyEquipment(p, uniqueId, out pet);
			if (equipment == null)
			{
				return Error("装备不存在");
			}
			if (position < 0 || position >= equipment.equipmentExtraDto.holeCount)
			{
				return Error("该孔位尚未开启");
			}
			if (EmbedAt(equipment, position) != null)
			{
				return Error("您必须先卸下此处的宝石");
			}
			PackItemDto stack = p.BagAt(index);
			Gem gem = stack != null ? _tables.Row<GeneralItem>(stack.itemId) as Gem : null;
			if (gem == null)
			{
				return Error("只能镶嵌宝石");
			}
			PackItemNotify notify = p.BagTakeAt(index, 1, TRACE_INTENSIFY);
			EmbedGemProertyDto embed = new EmbedGemProertyDto();
			embed.gemId = gem.id;
			embed.position = position;
			embed.extraProperty = new ExtraPropertyDto { id = gem.mainPropertyId, effect = gem.mainPropertyEffect };
			equipment.equipmentExtraDto.embedGemList.Add(embed);
			EquipmentNotify(session, uniqueId, pet, notify);
			return equipment;
		}

		/// <summary>pickGem(playerEquipmentId, position): the gem in that hole goes back into the bag (refused when it
		/// does not fit). Answers the equipment; the bag's notify says GEM_PCIK_GAIN.</summary>
		GeneralResponse PickGem(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string uniqueId = args[0] as string;
			int position = Convert.ToInt32(args[1]);
			PetDto pet;
			EquipmentDto equipment = AnyEquipment(p, uniqueId, out pet);
			if (equipment == null)
			{
				return Error("装备不存在");
			}
			EmbedGemProertyDto embed = EmbedAt(equipment, position);
			if (embed == null)
			{
				return Error("此处没有宝石");
			}
			PackItemNotify notify = p.BagAdd(_tables, embed.gemId, 1, TRACE_GEM_PICK);
			if (notify == null)
			{
				return Error("背包已满,不能摘下宝石");
			}
			equipment.equipmentExtraDto.embedGemList.Remove(embed);
			EquipmentNotify(session, uniqueId, pet, notify);
			return equipment;
		}

		/// <summary>moveGem(playerEquipmentId, fromPosition, toPosition): the gem moves to another open, empty hole.</summary>
		GeneralResponse MoveGem(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string uniqueId = args[0] as string;
			int from = Convert.ToInt32(args[1]);
			int to = Convert.ToInt32(args[2]);
			PetDto pet;
			EquipmentDto equipment = AnyEquipment(p, uniqueId, out pet);
			EmbedGemProertyDto embed = equipment != null ? EmbedAt(equipment, from) : null;
			if (embed == null)
			{
				return Error("此处没有宝石");
			}
			if (to < 0 || to >= equipment.equipmentExtraDto.holeCount)
			{
				return Error("该孔位尚未开启");
			}
			if (EmbedAt(equipment, to) != null)
			{
				return Error("您必须先卸下此处的宝石");
			}
			embed.position = to;
			EquipmentNotify(session, uniqueId, pet, null);
			return new SuccessResponse();
		}

		/// <summary>The gems of these ids (comma separated) that can be composed together, all of one grade that has a
		/// next one; null and the refusal when not.</summary>
		List<Gem> ComposeGems(string itemIds, out GemGradeData grade, out string refused)
		{
			grade = null;
			refused = null;
			List<Gem> gems = new List<Gem>();
			foreach (string id in (itemIds ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int itemId;
				Gem gem = int.TryParse(id, out itemId) ? _tables.Row<GeneralItem>(itemId) as Gem : null;
				if (gem == null)
				{
					refused = "请放入要合成的宝石";
					return null;
				}
				if (gems.Count > 0 && gems[0].grade != gem.grade)
				{
					refused = "只能合成相同等级的宝石";
					return null;
				}
				gems.Add(gem);
			}
			if (gems.Count == 0)
			{
				refused = "请放入要合成的宝石";
				return null;
			}
			grade = _tables.Row<GemGradeData>(gems[0].grade);
			if (grade == null || grade.nextGrade == 0)
			{
				refused = "宝石已达到最大等级";
				return null;
			}
			return gems;
		}

		/// <summary>One compose: the first need gems of these kinds are taken, and the grade's silver; by its upgradeRate
		/// (of 10000, and the VIP level's gemMixRate) one gem of the next grade is made, of the kind of a gem taken (at
		/// random). False (nothing changed) when the bag holds too few, the silver is short or the made gem does not fit.</summary>
		bool ComposeOnce(PlayerState p, List<Gem> gems, GemGradeData grade, PackItemNotify lost, PackItemNotify gained, out bool success, out int madeId, out string refused)
		{
			success = false;
			madeId = 0;
			int need = Config(CONFIG_GEM_MIX_COUNT, 3);
			int have = 0;
			foreach (Gem g in gems) have += p.BagCount(g.id);
			if (have < need)
			{
				refused = "宝石数量不足" + need + "个,无法合成";
				return false;
			}
			if (p.silver < grade.upgradeSilverConsume)
			{
				refused = "银币不足";
				return false;
			}
			List<PackItemDto> before = p.BagSnapshot();
			PackItemNotify round = new PackItemNotify { updateItems = new List<PackItemDto>(), deleteItems = new List<int>(), traceTypeId = TRACE_GEM_MIX_LOST };
			List<int> taken = new List<int>();
			foreach (Gem g in gems)
			{
				int take = Math.Min(need - taken.Count, p.BagCount(g.id));
				if (take <= 0) continue;
				p.BagTake(g.id, take, TRACE_GEM_MIX_LOST, round);
				for (int i = 0; i < take; i++) taken.Add(g.id);
			}
			Vip vip = _tables.Row<Vip>(p.vipId);
			success = _random.Next(10000) < grade.upgradeRate + (vip != null ? vip.gemMixRate : 0);
			if (success)
			{
				madeId = (_tables.Row<GeneralItem>(taken[_random.Next(taken.Count)]) as Gem).nextId;
				if (p.BagAdd(_tables, madeId, 1, TRACE_GEM_MIX_GAIN, gained) == null)
				{
					p.BagRestore(before);
					refused = "背包已满,不能合成";
					return false;
				}
			}
			p.silver -= grade.upgradeSilverConsume;
			foreach (PackItemDto u in round.updateItems)
			{
				lost.updateItems.RemoveAll(x => x.index == u.index);
				lost.updateItems.Add(u);
			}
			foreach (int d in round.deleteItems)
			{
				lost.updateItems.RemoveAll(x => x.index == d);
				lost.deleteItems.Add(d);
			}
			refused = null;
			return true;
		}

		/// <summary>compose(itemIds): one compose of the gems so named (see ComposeOnce). Answers whether it succeeded.</summary>
		GeneralResponse ComposeGem(Session session, List<object> args)
		{
			PlayerState p = session.player;
			GemGradeData grade;
			string refused;
			List<Gem> gems = ComposeGems(args[0] as string, out grade, out refused);
			PackItemNotify lost = new PackItemNotify { updateItems = new List<PackItemDto>(), deleteItems = new List<int>(), traceTypeId = TRACE_GEM_MIX_LOST };
			PackItemNotify gained = new PackItemNotify { updateItems = new List<PackItemDto>(), deleteItems = new List<int>(), traceTypeId = TRACE_GEM_MIX_GAIN };
			bool success;
			int madeId;
			if (gems == null || !ComposeOnce(p, gems, grade, lost, gained, out success, out madeId, out refused))
			{
				return Error(refused);
			}
			NotifyBeforeAnswer(session, lost);
			if (success) NotifyBeforeAnswer(session, gained);
			session.notifies.Add(Wealth(p, TRACE_GEM_MIX_LOST));
			return new GemMixResultDto { success = success };
		}

		/// <summary>autoCompose(itemIds): composes the gems so named again and again while the bag holds enough and the
		/// silver lasts. Answers the gems made, the times it succeeded and failed, the silver spent, and why it stopped
		/// when that was the silver or the bag; refused when not even one compose can be made.</summary>
		GeneralResponse AutoComposeGem(Session session, List<object> args)
		{
			PlayerState p = session.player;
			GemGradeData grade;
			string refused;
			List<Gem> gems = ComposeGems(args[0] as string, out grade, out refused);
			if (gems == null)
			{
				return Error(refused);
			}
			PackItemNotify lost = new PackItemNotify { updateItems = new List<PackItemDto>(), deleteItems = new List<int>(), traceTypeId = TRACE_GEM_MIX_LOST };
			PackItemNotify gained = new PackItemNotify { updateItems = new List<PackItemDto>(), deleteItems = new List<int>(), traceTypeId = TRACE_GEM_MIX_GAIN };
			GemAutoMixResultDto result = new GemAutoMixResultDto { items = new List<ItemDto>() };
			bool success;
			int madeId;
			while (ComposeOnce(p, gems, grade, lost, gained, out success, out madeId, out refused))
			{
				result.silverConsume += grade.upgradeSilverConsume;
				if (!success)
				{
					result.failTimes++;
					continue;
				}
				result.successTimes++;
				ItemDto made = result.items.Find(i => i.itemId == madeId);
				if (made == null)
				{
					result.items.Add(made = new ItemDto { itemId = madeId });
				}
				made.itemCount++;
			}
			if (result.successTimes + result.failTimes == 0)
			{
				return Error(refused);
			}
			if (refused == "银币不足" || refused == "背包已满,不能合成")
			{
				result.errorMsg = refused;
			}
			NotifyBeforeAnswer(session, lost);
			if (result.successTimes > 0) NotifyBeforeAnswer(session, gained);
			session.notifies.Add(Wealth(p, TRACE_GEM_MIX_LOST));
			return result;
		}

		/// <summary>moveStar(srcEquipmentId, assistEquipmentId, cash): the assisting equipment of the bag (of a higher star,
		/// with no gems) is used up and its star goes to the source, which gains the holes of the stars it rises through; the
		/// assisting star's mixStarConsume silver is taken. Answers the source equipment.</summary>
		GeneralResponse MoveStar(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string srcId = args[0] as string;
			string assistId = args[1] as string;
			PetDto pet;
			EquipmentDto src = AnyEquipment(p, srcId, out pet);
			EquipmentDto assist = BagEquipment(p, assistId);
			if (src == null || assist == null || srcId == assistId)
			{
				return Error("装备不存在");
			}
			if (assist.equipmentExtraDto.starId <= src.equipmentExtraDto.starId)
			{
				return Error("主装备只可融掉高于本身星级的副装备");
			}
			if (assist.equipmentExtraDto.embedGemList.Count > 0)
			{
				return Error("副装备取下全部镶嵌宝石才可以进行融合");
			}
			EquipmentStar to = _tables.Row<EquipmentStar>(assist.equipmentExtraDto.starId);
			if (p.silver < to.mixStarConsume)
			{
				return Error("银币不足");
			}
			p.silver -= to.mixStarConsume;
			for (int star = src.equipmentExtraDto.starId + 1; star <= to.id; star++)
			{
				EquipmentStar row = _tables.Row<EquipmentStar>(star);
				src.equipmentExtraDto.holeCount += row != null ? row.plusHoleCount : 0;
			}
			src.equipmentExtraDto.starId = to.id;
			src.equipmentExtraDto.highStar = to.high;
			src.equipmentExtraDto.lowStar = to.low;
			PackItemNotify notify = p.BagTakeAt(p.BagFindUnique(assistId).index, 1, TRACE_INTENSIFY);
			EquipmentNotify(session, srcId, pet, notify);
			session.notifies.Add(Wealth(p, TRACE_INTENSIFY));
			return src;
		}
	}
}
