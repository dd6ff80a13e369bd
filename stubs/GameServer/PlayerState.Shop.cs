// Stand-in for the game server's player records (not the real server): what the shop, mall and random shop jobs read.
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Random shop id -> its current slots (ShopItem row id and purchases left) and when it refreshes by itself.</summary>
		public readonly Dictionary<int, RandomShopState> randomShops = new Dictionary<int, RandomShopState>();
		/// <summary>Mall row id -> how many the role bought.</summary>
		public readonly Dictionary<int, int> mallBought = new Dictionary<int, int>();
		/// <summary>The role's VIP level (a Vip row id).</summary>
		public int vipId;
	}

	public class RandomShopState
	{
		public readonly List<int> shopItemIds = new List<int>();
		public readonly List<int> remainBuyTimes = new List<int>();
		public System.DateTime refreshAt;
	}
}
