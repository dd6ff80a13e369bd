/*
 * Config row mapping a short id to a gold amount.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.player.data
{
	public class NewGuyBenefitGoldConfig
	{
		public short id { get; set; }		public int gold { get; set; }	}
}
