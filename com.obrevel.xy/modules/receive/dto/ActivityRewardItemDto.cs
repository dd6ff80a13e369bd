/*
 * One reward tier with its rank and its item ids, with matching counts in itemCount at the same
 * index. receiveState is 0 for none, 1 for claimable or 2 for received.
 */
using cn.gecko.broadcast;


namespace com.obrevel.xy.modules.receive.dto
{
	public class ActivityRewardItemDto : cn.gecko.broadcast.GeneralResponse
	{
		public const int ActivityRewardStateEnum_NULL = 0;

		public const int ActivityRewardStateEnum_ABLE_RECEIVE = 1;

		public const int ActivityRewardStateEnum_RECEIVED = 2;

		public int rank;

		//活动道具ID
		public System.Collections.Generic.List<int> itemId;

		//对应道具数量
		public System.Collections.Generic.List<int> itemCount;

		//领取状态
		public int receiveState;
	}
}
