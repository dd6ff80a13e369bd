/*
 * Unlock condition subclass whose constructor stamps type 8; it adds the continueCheckInTimes
 * threshold.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.player.data.title
{
	/// <summary>
	/// 连续签到次数
	/// </summary>
	public class TitleUnlockCondition_8:TitleUnlockCondition
	{
		public TitleUnlockCondition_8()
		{
			type = 8;
		}

		public int continueCheckInTimes { get; set; }	}
}
