// Stand-in for the game server's player records (not the real server): the role's timed goods (GoodsService).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The role's goods not yet received: one a Goods row, each until it expires.</summary>
		public readonly List<PlayerGoods> goods = new List<PlayerGoods>();
		public int nextGoodsId;
	}

	public class PlayerGoods
	{
		public string id;
		public int goodsId;
		public System.DateTime expireAt;
	}
}
