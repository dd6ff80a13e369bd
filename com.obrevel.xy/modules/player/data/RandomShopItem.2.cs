/*
 * Shop item with three added fields: a rate, a maximum buy count and a valueable flag stored as a
 * byte.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// 商店道具属性类
	/// </summary>
	public class RandomShopItem:ShopItem
	{
		public int rate { get; set; }		public byte maxBuyTimes { get; set; }		public byte valueable { get; set; }	}
}
