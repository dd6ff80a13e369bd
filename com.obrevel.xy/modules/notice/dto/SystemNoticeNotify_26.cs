/*
 * Notice payload holding player info and a single pet id, with no behavior.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_26 : SystemNotify 
	{
        public PlayerInfoNotify playerInfo;// 玩家信息
        public int petId; // 宠物ID

        public SystemNoticeNotify_26 ()
		{
		}
    }
}
