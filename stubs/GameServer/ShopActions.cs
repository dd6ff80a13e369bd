// Stand-in for the game server's handlers of ShopService (not the real server): NPC shop buy, computed from the
// ShopItem rows and the role's wealth and bag.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;

namespace GameServer
{
	public partial class Actions
	{
		const int TRACE_SHOP_BUY = 2201;

		void RegisterShop()
		{
			_handlers["/shop/buy"] = ShopBuy;
		}

		/// <summary>buy(shopItemId, amount): the price times amount is taken in the row's currency and the items go to the bag.</summary>
		GeneralResponse ShopBuy(Session session, List<object> args)
		{
			ShopItem row = _tables.Row<ShopItem>(Convert.ToInt32(args[0]));
			int amount = Convert.ToInt32(args[1]);
			if (row == null || !row.sell || row is RandomShopItem)
			{
				return Error("该物品不出售");
			}
			return Pay(session, row, amount, TRACE_SHOP_BUY) ?? new SuccessResponse();
		}

		/// <summary>Takes the price of amount of row and gives the items; null when done, else the refusal.</summary>
		GeneralResponse Pay(Session session, ShopItem row, int amount, int traceTypeId)
		{
			PlayerState p = session.player;
			if (amount <= 0)
			{
				return Error("购买数量不正确");
			}
			if (row.copper > 0 || row.guildContribution > 0 || row.letter > 0)
			{
				return Error("货币不足，无法购买物品");
			}
			long cost = (long)row.silver * amount;
			if (p.silver < cost)
			{
				return Error("铜贝不足，无法购买物品");
			}
			string full = GiveItem(session, row.itemId, amount, traceTypeId);
			if (full != null)
			{
				return Error(full);
			}
			p.silver -= (int)cost;
			session.notifies.Add(Wealth(p, traceTypeId));
			return null;
		}

		/// <summary>Puts count of the item into the role's bag (existing stacks first, then free slots) and tells the client;
		/// null when done, else why not (the bag is left as it was).</summary>
		string GiveItem(Session session, int itemId, int count, int traceTypeId)
		{
			PlayerState p = session.player;
			RealItem item = _tables.Row<GeneralItem>(itemId) as RealItem;
			if (item == null)
			{
				return "没有这个物品";
			}
			int overlay = Math.Max(1, item.maxOverlay);
			int room = 0;
			foreach (PackItemDto slot in p.bag)
			{
				if (slot.itemId == itemId) room += overlay - slot.count;
			}
			room += (p.bagCapability - p.bag.Count) * overlay;
			if (room < count)
			{
				return "背包已满，请清理或者扩充背包";
			}
			PackItemNotify notify = new PackItemNotify();
			notify.updateItems = new List<PackItemDto>();
			notify.deleteItems = new List<int>();
			notify.traceTypeId = traceTypeId;
			foreach (PackItemDto slot in p.bag)
			{
				if (count == 0) break;
				if (slot.itemId != itemId || slot.count >= overlay) continue;
				int add = Math.Min(count, overlay - slot.count);
				slot.count += add;
				count -= add;
				notify.updateItems.Add(Slot(slot));
			}
			for (int index = 0; count > 0; index++)
			{
				if (p.bag.Exists(s => s.index == index)) continue;
				PackItemDto slot = new PackItemDto();
				slot.index = index;
				slot.itemId = itemId;
				slot.bindType = item.bindType;
				slot.count = Math.Min(count, overlay);
				count -= slot.count;
				p.bag.Add(slot);
				notify.updateItems.Add(Slot(slot));
			}
			session.notifies.Add(notify);
			return null;
		}

		static PackItemDto Slot(PackItemDto slot)
		{
			PackItemDto dto = new PackItemDto();
			dto.index = slot.index;
			dto.itemId = slot.itemId;
			dto.count = slot.count;
			dto.bindType = slot.bindType;
			return dto;
		}
	}
}
