/*
 * A player's goods entry: id, a receive status, an ItemDto list, remainTime as a long and goodsId.
 * The Goods config is fetched lazily from goodsId through DataCache.
 */
using System;
using System.Collections.Generic;

using com.obrevel.xy.modules;

using com.obrevel.xy.modules.goods.data;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.goods.dto
{

	public class PlayerGoodsDto
	{
		public const int PlayerGoodsReceiveStatus_Receiveable = 0;
		public const int PlayerGoodsReceiveStatus_Received = 1;
	
		public String id;
		/// <summary>
		/// Compared against the two status constants above: 0 receivable, 1 received.
		/// </summary>
		public int receiveStatus;
		public List<ItemDto> items;
		public long remainTime;
		public int goodsId;
		private Goods _goods;
		public Goods goods {
			set { this._goods= value;}
			get {
				// A cached Goods wins over goodsId; a null lookup result is fetched again on each
				// read.
				if (_goods != null) {
					return _goods;
				}
				_goods = DataCache.getDtoByCls<Goods>(goodsId);
				return _goods;
			} 
		}

	}
}
