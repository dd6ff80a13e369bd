/*
 * Notice payload whose only content is the player info it reports.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_24 : SystemNotify 
	{
        public PlayerInfoNotify playerInfo;// 玩家信息

        public SystemNoticeNotify_24 ()
		{
		}
    }
}
