/*
 * Notice payload carrying player info and a mall id; it only holds data.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_27 : SystemNotify 
	{
        public PlayerInfoNotify playerInfo;// 玩家信息
        public int mallId; 

        public SystemNoticeNotify_27 ()
		{
		}
    }
}
