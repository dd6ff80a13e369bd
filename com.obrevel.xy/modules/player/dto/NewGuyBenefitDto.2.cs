/*
 * New-player benefit response with the remaining time, point uses and cooldown, and gold uses,
 * cooldown and cap. Its base response fields travel in a parent wire message.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
using com.obrevel.xy.modules.player.data.tip;
namespace com.obrevel.xy.modules.player.dto
{
	public class NewGuyBenefitDto:GeneralResponse
	{
		public int remainTime { get; set; }		public int remainPointTimes { get; set; }		public int pointCd { get; set; }		public int goldTimes { get; set; }		public int goldCd { get; set; }		public int maxGoldTimes { get; set; }	}
}
