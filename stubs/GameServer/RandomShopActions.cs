// Stand-in for the game server's handlers of RandomShopService (not the real server): the random shop's slots drawn
// from its RandomShopItem rows by rate, refreshed when its period ends or for gold, and bought from.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		const int TRACE_RANDOM_SHOP_BUY = 2202;
		const int TRACE_RANDOM_SHOP_REFRESH = 2203;

		void RegisterRandomShop()
		{
			_handlers["/randomShop/shop"] = RandomShop;
			_handlers["/randomShop/refresh"] = RandomShopRefresh;
			_handlers["/randomShop/buy"] = RandomShopBuy;
		}

		/// <summary>shop(shopId): the role's slots of that shop, drawn again when the period has run out.</summary>
		GeneralResponse RandomShop(Session session, List<object> args)
		{
			Shop shop = _tables.Row<Shop>(Convert.ToInt32(args[0]));
			if (shop == null || shop.itemCountLimit <= 0)
			{
				return Error("商店不存在");
			}
			RandomShopState state;
			if (!session.player.randomShops.TryGetValue(shop.id, out state) || DateTime.UtcNow >= state.refreshAt)
			{
				state = Draw(session.player, shop);
			}
			return RandomShopDto(shop, state);
		}

		/// <summary>refresh(shopId): new slots for the shop's refresh gold.</summary>
		GeneralResponse RandomShopRefresh(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Shop shop = _tables.Row<Shop>(Convert.ToInt32(args[0]));
			if (shop == null || shop.itemCountLimit <= 0)
			{
				return Error("商店不存在");
			}
			if (p.gold < shop.refreshGold)
			{
				return Error("元宝不足");
			}
			p.gold -= shop.refreshGold;
			session.notifies.Add(Wealth(p, TRACE_RANDOM_SHOP_REFRESH));
			return RandomShopDto(shop, Draw(p, shop));
		}

		/// <summary>buy(shopId, index, amount, shopItemId): buys from the slot at index while it has purchases left.</summary>
		GeneralResponse RandomShopBuy(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int shopId = Convert.ToInt32(args[0]);
			int index = Convert.ToInt32(args[1]);
			int amount = Convert.ToInt32(args[2]);
			RandomShopState state;
			if (!p.randomShops.TryGetValue(shopId, out state) || index < 0 || index >= state.shopItemIds.Count
				|| state.shopItemIds[index] != Convert.ToInt32(args[3]))
			{
				return Error("商店已刷新，请重新打开");
			}
			if (amount > state.remainBuyTimes[index])
			{
				return Error("该物品已经卖完");
			}
			GeneralResponse refused = Pay(session, _tables.Row<ShopItem>(state.shopItemIds[index]), amount, TRACE_RANDOM_SHOP_BUY);
			if (refused != null)
			{
				return refused;
			}
			state.remainBuyTimes[index] -= amount;
			return new SuccessResponse();
		}

		/// <summary>itemCountLimit slots drawn by rate from the shop's rows (each row once), each with its maxBuyTimes.</summary>
		RandomShopState Draw(PlayerState p, Shop shop)
		{
			List<RandomShopItem> rows = _tables.Rows<ShopItem>().FindAll(r => r.shopId == shop.id && r.sell).ConvertAll(r => r as RandomShopItem);
			rows.RemoveAll(r => r == null);
			RandomShopState state = new RandomShopState();
			state.refreshAt = DateTime.UtcNow.AddSeconds(shop.refreshPeriod);
			while (state.shopItemIds.Count < shop.itemCountLimit && rows.Count > 0)
			{
				int total = 0;
				foreach (RandomShopItem r in rows) total += Math.Max(1, r.rate);
				int pick = _random.Next(total);
				RandomShopItem chosen = rows[rows.Count - 1];
				foreach (RandomShopItem r in rows)
				{
					pick -= Math.Max(1, r.rate);
					if (pick < 0) { chosen = r; break; }
				}
				rows.Remove(chosen);
				state.shopItemIds.Add(chosen.id);
				state.remainBuyTimes.Add(chosen.maxBuyTimes);
			}
			p.randomShops[shop.id] = state;
			return state;
		}

		static RandomShopDto RandomShopDto(Shop shop, RandomShopState state)
		{
			RandomShopDto dto = new RandomShopDto();
			dto.shopId = shop.id;
			dto.refreshRemainTime = Math.Max(0, (int)(state.refreshAt - DateTime.UtcNow).TotalSeconds);
			dto.items = new List<RandomShopItemDto>();
			for (int i = 0; i < state.shopItemIds.Count; i++)
			{
				RandomShopItemDto item = new RandomShopItemDto();
				item.shopItemId = state.shopItemIds[i];
				item.remainBuyTimes = state.remainBuyTimes[i];
				dto.items.Add(item);
			}
			return dto;
		}
	}
}
