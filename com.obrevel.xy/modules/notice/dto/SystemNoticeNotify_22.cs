/*
 * Another notice payload of the same shape: player info plus an item id and its count, with no
 * behavior.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_22 : SystemNotify 
	{
        public PlayerInfoNotify playerInfo;// 玩家信息
        public int itemId;// 道具ID
        public int itemCount;// 道具数量

        public SystemNoticeNotify_22 ()
		{
		}
    }
}
