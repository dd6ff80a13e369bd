/*
 * Declares BossActivityPlayerCountUpdateNotify, which carries only a playerCount integer.
 */
namespace com.obrevel.xy.modules.activitys.boss.dto
{
	/// <summary>
	/// boss活动进行中，在线玩家数目变化
	/// </summary>
	public class BossActivityPlayerCountUpdateNotify
	{
		public int playerCount;
	}
}
