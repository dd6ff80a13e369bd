/*
 * Notice payload reporting a player together with a pet id and a cultivation id; fields only.
 */
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_25 : SystemNotify 
	{
        public PlayerInfoNotify playerInfo;// 玩家信息
        public int petId; // 宠物ID
        public int cultivationId; // 宠物修为

        public SystemNoticeNotify_25 ()
		{
		}
    }
}
