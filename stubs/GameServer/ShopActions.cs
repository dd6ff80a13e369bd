// Stand-in for the game server's handlers of ShopService (not the real server): NPC shop buy and the mall, computed from
// the ShopItem and MallItem rows and the role's wealth and bag.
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
		const int TRACE_SHOP_BUY = 2201;
		const int TRACE_MALL_PURCHASE = 2204;

		void RegisterShop()
		{
			_handlers["/shop/buy"] = ShopBuy;
			_handlers["/shop/allBuyMallItem"] = AllBuyMallItem;
			_handlers["/shop/purchase"] = MallPurchase;
		}

		/// <summary>allBuyMallItem(): every mall row on sale with what the role bought of it (no server-wide stock: -1).</summary>
		GeneralResponse AllBuyMallItem(Session session, List<object> args)
		{
			PlayerBuyMallItemListDto list = new PlayerBuyMallItemListDto();
			list.items = new List<PlayerBuyMallItemDto>();
			foreach (MallItem row in _tables.Rows<MallItem>())
			{
				if (!row.sell) continue;
				PlayerBuyMallItemDto dto = new PlayerBuyMallItemDto();
				dto.mallItemId = row.id;
				int bought;
				session.player.mallBought.TryGetValue(row.id, out bought);
				dto.mallItemCount = bought;
				dto.serverResidue = -1;
				list.items.Add(dto);
			}
			return list;
		}

		/// <summary>purchase(mallItemId, amount): gold times amount, within the role's VIP level and the row's personal limit.</summary>
		GeneralResponse MallPurchase(Session session, List<object> args)
		{
			PlayerState p = session.player;
			MallItem row = _tables.Row<MallItem>(Convert.ToInt32(args[0]));
			int amount = Convert.ToInt32(args[1]);
			if (row == null || !row.sell || row.eachCount == 0)
			{
				return Error("该物品不出售");
			}
			if (amount <= 0)
			{
				return Error("购买数量不正确");
			}
			if (p.vipId < row.vipId)
			{
				return Error("VIP等级不足");
			}
			int bought;
			p.mallBought.TryGetValue(row.id, out bought);
			if (row.eachCount > 0 && bought + amount > row.eachCount)
			{
				return Error("超过个人限购数量");
			}
			long cost = (long)row.gold * amount;
			if (p.gold < cost)
			{
				return Error("元宝不足，无法购买物品");
			}
			PackItemNotify got = p.BagAdd(_tables, row.itemId, amount, TRACE_MALL_PURCHASE);
			if (got == null)
			{
				return Error("背包已满，请清理或者扩充背包");
			}
			session.notifies.Add(got);
			p.gold -= (int)cost;
			p.mallBought[row.id] = bought + amount;
			session.notifies.Add(Wealth(p, TRACE_MALL_PURCHASE));
			return new SuccessResponse();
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
			PackItemNotify got = p.BagAdd(_tables, row.itemId, amount, traceTypeId);
			if (got == null)
			{
				return Error("背包已满，请清理或者扩充背包");
			}
			session.notifies.Add(got);
			p.silver -= (int)cost;
			session.notifies.Add(Wealth(p, traceTypeId));
			return null;
		}
	}
}
