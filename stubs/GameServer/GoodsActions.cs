// Stand-in for the game server's handlers of GoodsService (not the real server): the timed goods of a role. Goods 1
// (GoodsType_OnlineReceiveOnSomeTime) is given on entering the world, receivable for a while for stamina points.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.goods.dto;
using com.obrevel.xy.modules.player.data;

namespace GameServer
{
	public partial class Actions
	{
		const int GOODS_ONLINE_POINT = 1;
		const int GOODS_ONLINE_POINT_AMOUNT = 50;
		const int TRACE_GOODS_RECEIVE = 2207;
		/// <summary>How long the online gift stays receivable; a test may shorten it.</summary>
		public static TimeSpan GoodsLifetime = TimeSpan.FromMinutes(30);

		void RegisterGoods()
		{
			_handlers["/goods/enter"] = GoodsEnter;
			_handlers["/goods/receive"] = GoodsReceive;
		}

		/// <summary>enter(): the role's goods still receivable (the online gift given once a login), the expired ones told as expired.</summary>
		GeneralResponse GoodsEnter(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Expire(session);
			if (_tables.Row<Goods>(GOODS_ONLINE_POINT) != null && !p.goods.Exists(g => g.goodsId == GOODS_ONLINE_POINT))
			{
				PlayerGoods gift = new PlayerGoods();
				gift.id = p.id + "_g" + (++p.nextGoodsId);
				gift.goodsId = GOODS_ONLINE_POINT;
				gift.expireAt = DateTime.UtcNow + GoodsLifetime;
				p.goods.Add(gift);
			}
			DataList list = new DataList();
			foreach (PlayerGoods g in p.goods) list.items.Add(GoodsDto(g));
			return list;
		}

		/// <summary>receive(playerGoodsId): the stamina of the online gift, up to the grade's most; refused when gone or expired.</summary>
		GeneralResponse GoodsReceive(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string id = args[0] as string;
			bool expired = p.goods.Exists(g => g.id == id && g.expireAt <= DateTime.UtcNow);
			Expire(session);
			PlayerGoods goods = p.goods.Find(g => g.id == id);
			if (goods == null)
			{
				return Error(expired ? "已过期，无法领取" : "没有可领取的物品");
			}
			ExpGrade grade = _tables.Row<ExpGrade>(p.grade);
			int max = grade != null ? grade.maxPoint : 0;
			if (p.point >= max)
			{
				return Error("您的体力已满，不能领取");
			}
			p.point = Math.Min(max, p.point + GOODS_ONLINE_POINT_AMOUNT);
			p.goods.Remove(goods);
			session.notifies.Add(Wealth(p, TRACE_GOODS_RECEIVE));
			return new SuccessResponse();
		}

		/// <summary>Drops the role's expired goods and tells the client which.</summary>
		static void Expire(Session session)
		{
			List<PlayerGoods> gone = session.player.goods.FindAll(g => g.expireAt <= DateTime.UtcNow);
			if (gone.Count == 0) return;
			PlayerGoodsExpiredNotify notify = new PlayerGoodsExpiredNotify();
			notify.ids = gone.ConvertAll(g => g.id);
			session.player.goods.RemoveAll(g => gone.Contains(g));
			session.notifies.Add(notify);
		}

		static PlayerGoodsDto GoodsDto(PlayerGoods g)
		{
			PlayerGoodsDto dto = new PlayerGoodsDto();
			dto.id = g.id;
			dto.goodsId = g.goodsId;
			dto.receiveStatus = PlayerGoodsDto.PlayerGoodsReceiveStatus_Receiveable;
			dto.remainTime = Math.Max(0, (long)(g.expireAt - DateTime.UtcNow).TotalMilliseconds);
			dto.items = new List<com.obrevel.xy.modules.player.dto.ItemDto>();
			return dto;
		}
	}
}
