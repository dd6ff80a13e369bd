/*
 * Config record with an id and a description, plus two named goods-type constants, 0 and 1.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.goods.data
{
	public class Goods
	{
	
		public const int GoodsType_Unknown = 0;
		public const int GoodsType_OnlineReceiveOnSomeTime = 1;
	
		public int id;
		public string description; 

	}
}
