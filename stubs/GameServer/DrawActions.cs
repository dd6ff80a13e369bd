// Stand-in for the game server's handlers of DrawService (not the real server): the cards a battle's end left the
// role (a fall group drawn as cards), taken one by one at the group's rising prices, or shuffled anew for its fee.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The TraceType row of what the draw gives and takes.</summary>
		const int TRACE_DRAW = 2310;
		/// <summary>The cards the view lays out.</summary>
		const int DRAW_CARDS = 5;

		void RegisterDraw()
		{
			_handlers["/draw/receive"] = DrawReceive;
			_handlers["/draw/refresh"] = DrawRefresh;
		}

		/// <summary>True when the fall group is given as cards (it has the prices of its picks).</summary>
		static bool IsDrawn(FallGroup group)
		{
			return group != null && group.drawPrices != null && group.drawPrices.Count > 0;
		}

		/// <summary>Leaves the role the cards of the fall group for the battle it is fighting (shown with its report).</summary>
		void DrawOffered(PlayerState p, FallGroup group, int type)
		{
			DrawAction draw = new DrawAction();
			draw.type = type;
			draw.fallGroupId = group.id;
			draw.refreshable = group.refreshable;
			draw.refreshFee = group.refreshFee;
			draw.items = DrawCards(group);
			p.draw = draw;
			p.drawGameId = p.battle.id;
			p.drawTaken = 0;
		}

		/// <summary>The cards of a fall group: each of its FallItem rows by its rate (in ten-thousandths), each item of
		/// the row by its own, in a shuffled order; at most the view's five.</summary>
		List<ItemDto> DrawCards(FallGroup group)
		{
			List<ItemDto> cards = new List<ItemDto>();
			for (int i = 0; i < group.fallItemId.Count; i++)
			{
				FallItem fall = _tables.Row<FallItem>(group.fallItemId[i]);
				if (fall == null || _random.Next(10000) >= group.fallItemRate[i]) continue;
				for (int j = 0; j < fall.itemId.Count; j++)
				{
					if (_random.Next(10000) < fall.itemRate[j]) cards.Insert(_random.Next(cards.Count + 1), new ItemDto { itemId = fall.itemId[j], itemCount = fall.itemCount[j] });
				}
			}
			return cards.GetRange(0, Math.Min(DRAW_CARDS, cards.Count));
		}

		/// <summary>The role's draw named by its battle id, or null.</summary>
		static DrawAction Draw(PlayerState p, List<object> args)
		{
			return p.draw != null && p.drawGameId == args[0] as string ? p.draw : null;
		}

		/// <summary>receive(id): one card not yet taken, at random, into the bag (or the wealth), for the price of this pick
		/// (the group's drawPrices, in gold: the first is mostly free).</summary>
		GeneralResponse DrawReceive(Session session, List<object> args)
		{
			PlayerState p = session.player;
			DrawAction draw = Draw(p, args);
			if (draw == null)
			{
				return Error("奖励已领取完毕");
			}
			List<int> prices = _tables.Row<FallGroup>(draw.fallGroupId).drawPrices;
			if (p.drawTaken >= prices.Count || draw.items.Count == 0)
			{
				return Error("本次全部完成");
			}
			int price = prices[p.drawTaken];
			if (p.gold < price)
			{
				return Error("元宝不足");
			}
			ItemDto card = draw.items[_random.Next(draw.items.Count)];
			GeneralResponse full = GiveItems(session, new List<int> { card.itemId }, new List<int> { card.itemCount }, TRACE_DRAW);
			if (full != null)
			{
				return full;
			}
			draw.items.Remove(card);
			p.drawTaken++;
			if (price > 0)
			{
				p.gold -= price;
				session.notifies.Add(Wealth(p, TRACE_DRAW));
			}
			DataList list = new DataList();
			list.items = new List<object> { card };
			return list;
		}

		/// <summary>refresh(id): new cards from the same group for its fee in gold, before any is taken.</summary>
		GeneralResponse DrawRefresh(Session session, List<object> args)
		{
			PlayerState p = session.player;
			DrawAction draw = Draw(p, args);
			if (draw == null || !draw.refreshable || p.drawTaken > 0)
			{
				return Error("不能刷新");
			}
			if (p.gold < draw.refreshFee)
			{
				return Error("元宝不足");
			}
			p.gold -= draw.refreshFee;
			session.notifies.Add(Wealth(p, TRACE_DRAW));
			draw.items = DrawCards(_tables.Row<FallGroup>(draw.fallGroupId));
			DataList list = new DataList();
			list.items = draw.items.ConvertAll(c => (object)c);
			return list;
		}
	}
}
