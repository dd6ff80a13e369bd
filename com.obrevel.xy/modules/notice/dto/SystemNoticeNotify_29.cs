/*
 * Notice payload giving one player's info, a list of item ids and a number of days; fields only,
 * no lookups.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_29 : SystemNotify 
	{
        public PlayerInfoNotify playerInfo; // 玩家信息
        public List<int> itemIds; // 强化成功的道具ID
        public int days; // 道具维持天数

        public SystemNoticeNotify_29 ()
		{
		}
    }
}
