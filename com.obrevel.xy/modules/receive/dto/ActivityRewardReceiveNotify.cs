/*
 * Notification with an activity id and the logic id recorded when its reward was received.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;

using com.obrevel.xy.modules.receive.data;

namespace com.obrevel.xy.modules.receive.dto
{
	public class ActivityRewardReceiveNotify
	{
		//活动ID
		public int activityId;

		//活动领取时的 的活动类型
		public int logicId;

		public ActivityRewardReceiveNotify()
		{
		}
	}
}
