/*
 * Notice payload reporting a player's level alongside that player's info; the class holds data
 * only.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
	/// <summary>
	/// 玩家等级升到100(100)
	/// </summary>
	public class SystemNoticeNotify_7 : SystemNotify 
	{
        public int level; // 玩家等级
        public PlayerInfoNotify playerInfo; // 玩家信息    

        public SystemNoticeNotify_7 ()
		{
		}
    }
}
