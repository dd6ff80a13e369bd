namespace com.obrevel.xy.modules.onhook.dto
{
	/// <summary>
	/// 玩家挂机次数变更通知(2951)
	/// </summary>
	public class OnHookTimesUpdNotify {

        /// <summary>
        /// 玩家id
        /// </summary>
        public string playerId;

        /// <summary>
        /// 挂机剩余次数
        /// </summary>
        public int onHookLastTimes;
    }
}
