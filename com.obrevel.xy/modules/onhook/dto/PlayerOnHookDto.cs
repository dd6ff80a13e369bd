/*
 * Response carrying a player id as a string and that player's remaining on-hook count.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.onhook.dto
{
	/// <summary>
	/// 玩家挂机信息(34)
	/// </summary>
	public class PlayerOnHookDto : GeneralResponse
    {
        public string playerId;
        public int onHookLastTimes;
    }
}
