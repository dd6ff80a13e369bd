/*
 * Notice payload holding a configuration-table id alongside the player info of the player it
 * reports; no lookups are done here.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
	/// <summary>
	/// 玩家击飞天仙地仙或打下黄金在线延长的经验传授(220)
	/// </summary>
	public class SystemNoticeNotify_9 : SystemNotify 
	{
		public int npcMasterId; // 天仙地仙黄金在线配置表的id
        public PlayerInfoNotify playerInfo; // 玩家信息    

        public SystemNoticeNotify_9 ()
		{
		}
    }
}
